
namespace Ralsatra.ApplicationFramework.TestSupport.Utility
{
    /// <summary>
    /// Indicates the validation behavior to use when using the <see cref="PropertyChangedValidator"/> class.
    /// </summary>
    public enum PropertyChangedValidatorValidationBehavior
    {
        /// <summary>
        /// Loose is the first member, so it is the value an unset field defaults to.
        /// </summary>
        Loose,

        Strict
    }
}
