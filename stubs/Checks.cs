// Stand-in for KeyCheckHelper.Checks, which hides the product's strings. It decodes nothing: each
// number gives a placeholder made from its own digits.
using System.Globalization;

namespace KeyCheckHelper
{
    /// <summary>
    /// Gives the string of a number.
    /// </summary>
    public static class Checks
    {
        /// <summary>
        /// Returns a placeholder made from the number alone.
        /// </summary>
        public static string hIexe1p8v(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
