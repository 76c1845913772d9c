using System.Linq;
using Microsoft.Practices.Composite.Regions;

namespace Ralsatra.ApplicationFramework.TestSupport.Extensions
{
    /// <summary>
    /// Extension class for the <see cref="IRegionManager"/> class.
    /// </summary>
    public static class RegionManagerTestExtensions
    {
        /// <summary>
        /// Determines whether a view is active in any region
        /// </summary>
        /// <param name="regionManager">Extension object</param>
        /// <param name="view">View name</param>
        /// <returns>If the view if active in any of the regions</returns>
        public static bool IsViewActiveInAnyRegion(this IRegionManager regionManager, object view)
        {
            // Contains uses the ActiveViews collection's own equality, normally reference equality
            // for views. With no regions the result is false.
            return regionManager.Regions.Any(region => region.ActiveViews.Contains(view));
        }

        /// <summary>
        /// Determines whether a view if disabled in all Regions
        /// </summary>
        /// <param name="regionManager">Extension object</param>
        /// <param name="view">View name</param>
        /// <returns>If the view if disabled in all Regions</returns>
        public static bool IsViewDisabledInAllRegions(this IRegionManager regionManager, object view)
        {
            // Also true when the manager has no regions at all.
            return !IsViewActiveInAnyRegion(regionManager, view);
        }

        /// <summary>
        /// Checks if a particular view has been registered in any region.
        /// </summary>
        /// <param name="regionManager">The RegionManager interface.</param>
        /// <param name="view">The view to check.</param>
        /// <returns>if a particular view has been registered with any region.</returns>
        public static bool IsViewRegisteredInAnyRegion(this IRegionManager regionManager, object view)
        {
            // Registered is not the same as active: a view can sit in Views without being in
            // ActiveViews.
            return regionManager.Regions.Any(region => region.Views.Contains(view));
        }
    }
}
