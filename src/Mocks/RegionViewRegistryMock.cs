using System;
using System.Collections.Generic;
using Microsoft.Practices.Composite.Regions;
using Unity;

namespace Ralsatra.ApplicationFramework.TestSupport.Mocks
{
    /// <summary>
    /// Mock view registry implementation that adds each view automatically after its creation.
    /// </summary>
    public class RegionViewRegistryMock : IRegionViewRegistry
    {
        #region Private members
        /// <summary>
        /// Regions are looked up and created through this manager; the same instance is passed into
        /// each RegionMock it creates.
        /// </summary>
        private IRegionManager regionManager = null;
        private IUnityContainer container = null;
        #endregion

        #region Construction and initialization

        /// <summary>
        /// Initializes a new instance of the <see cref="RegionViewRegistryMock"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="regionManager">The region manager.</param>
        public RegionViewRegistryMock(IUnityContainer container, IRegionManager regionManager)
        {
            this.regionManager = regionManager;
            this.container = container;
        }
        #endregion

        #region IRegionViewRegistry Members

        /// <summary>
        /// Notifies that a view has been registered with a <see cref="T:Microsoft.Practices.Composite.Regions.IRegion"/>.
        /// </summary>
        public event EventHandler<ViewRegisteredEventArgs> ContentRegistered;

        /// <summary>
        /// Gets all views or view factories associated to an specific region.
        /// </summary>
        /// <param name="regionName">Name of the region.</param>
        public IEnumerable<Object> GetContents(string regionName)
        {
            // The indexer lookup on Regions decides what happens for an unknown regionName; this
            // registry does not create a region here.
            return this.regionManager.Regions[regionName].Views;
        }

        /// <summary>
        /// Registers a delegate that creates a view to be automatically added to an specific region.
        /// </summary>
        /// <param name="regionName">Name of the region.</param>
        /// <param name="getContentDelegate">The delegate to be used to create the view.</param>
        public void RegisterViewWithRegion(String regionName, Func<Object> getContentDelegate)
        {
            // Regions are created lazily, without single-active mode, so registering a view is
            // enough to make its region exist.
            if (!this.regionManager.Regions.ContainsRegionWithName(regionName))
            {
                this.regionManager.Regions.Add(new RegionMock(this.regionManager, regionName));
            }

            // The delegate is called at once and its view added with no name; ContentRegistered is
            // never raised. Registering the same instance twice throws from RegionMock.Add.
            this.regionManager.Regions[regionName].Add(getContentDelegate.Invoke());
        }

        /// <summary>
        /// Registers an specific type of view to be automatically added to an specific region.
        /// This view will be resolved through the dependency injection container.
        /// </summary>
        /// <param name="regionName">Name of the region.</param>
        /// <param name="viewType">Type of the view.</param>
        public void RegisterViewWithRegion(String regionName, Type viewType)
        {
            if (!this.regionManager.Regions.ContainsRegionWithName(regionName))
            {
                this.regionManager.Regions.Add(new RegionMock(this.regionManager, regionName));
            }

            // The view is resolved from the container straight away, and each call adds whatever
            // instance the container returns.
            this.regionManager.Regions[regionName].Add(this.container.Resolve(viewType));
        }

        #endregion
    }
}
