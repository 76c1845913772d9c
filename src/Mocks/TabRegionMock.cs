using Microsoft.Practices.Composite.Regions;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Presentation.Regions;

namespace Ralsatra.ApplicationFramework.TestSupport.Mocks
{
    /// <summary>
    /// Concrete class for mocking the <see cref="ITabViewModelRegion"/> interface.
    /// Note: The <see cref="IRegion"/> interface is already partially mocked by inheriting from the RegionMock class
    /// and providing implementation for the concrete methods.
    /// </summary>
    public class TabRegionMock : RegionMock, ITabViewModelRegion
    {
        /// <summary>
        /// Null until a test assigns it; nothing here sets it.
        /// </summary>
        private ITabControllerViewModel hostingViewModel;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="regionManager">
        /// The <see cref="IRegionManager"/> that manages the image display region.
        /// </param>
        /// <param name="regionName">The region name for this TabRegional.</param>
        public TabRegionMock(IRegionManager regionManager, string regionName)
            : base(regionManager, regionName)
        {
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="regionManager">
        /// The <see cref="IRegionManager"/> that manages the region.
        /// </param>
        /// <param name="regionName">The region name for this RestrictedRegion.</param>
        /// <param name="singleActiveRegion">Ignored</param>
        public TabRegionMock(IRegionManager regionManager, string regionName, bool singleActiveRegion)
            : base(regionManager, regionName, singleActiveRegion)
        {
        }

        /// <inheritdoc />
        public ITabControllerViewModel HostingViewModel
        {
            // Plain storage with no change notification; a test sees exactly what it last
            // assigned.
            get { return hostingViewModel; }
            set { hostingViewModel = value; }
        }
    }
}
