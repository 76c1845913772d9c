namespace Ralsatra.ApplicationFramework.TestSupport.Mocks
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.Composite.Regions;

    /// <summary>
    /// Summary description for RegionManagerMock
    /// </summary>
    public class RegionManagerMock : IRegionManager
    {
        #region Fields (2) 

        private IRegionCollection _regions;
        private bool createTabRegions;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the RegionManagerMock class.
        /// </summary>
        public RegionManagerMock()
        {
        }

        #endregion Constructors 

        #region Properties (2) 

        /// <summary>
        /// Gets or sets a value indicating whether [create tab regions].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [create tab regions]; otherwise, <c>false</c>.
        /// </value>
        public bool CreateTabRegions
        {
            get
            {
                // Only read when Regions is first built.
                return createTabRegions;
            }

            set
            {
                createTabRegions = value;
            }
        }

        /// <summary>
        /// Gets the regions currently associated with the region manager.
        /// </summary>
        /// <value>The regions.</value>
        public IRegionCollection Regions
        {
            get
            {
                if (_regions == null)
                {
                    // Created on first access, and it captures CreateTabRegions at that moment.
                    // Changing the flag afterwards does not affect this collection.
                    _regions = new RegionCollectionMock(this, CreateTabRegions);
                }

                return _regions;
            }
        }

        #endregion Properties 

        #region Methods (1) 

        // Public Methods (1) 

        /// <summary>
        /// Creates a new <see cref="RegionManagerMock"/> object.
        /// </summary>
        /// <returns></returns>
        public IRegionManager CreateRegionManager()
        {
            // The new manager starts with its own defaults, so CreateTabRegions is false there
            // whatever it is here.
            return new RegionManagerMock();
        }

        #endregion Methods 

        #region RegionCollectionMock Class

        /// <summary>
        /// Summary description for RegionCollectionMock
        /// </summary>
        private class RegionCollectionMock : IRegionCollection
        {
            #region Fields (2) 

            private readonly IRegionManager _regionManager;
            private readonly List<IRegion> _regions;

            private readonly bool createTabRegions;

            #endregion Fields 

            #region Constructors (1) 

            /// <summary>
            /// Initializes a new instance of the <see cref="RegionCollectionMock"/> class.
            /// </summary>
            /// <param name="regionManager">A reference to the region manager that holds this region collection.</param>
            public RegionCollectionMock(IRegionManager regionManager, bool createTabRegions)
            {
                _regions = new List<IRegion>();
                _regionManager = regionManager;
                this.createTabRegions = createTabRegions;
            }

            #endregion Constructors 

            #region Methods (8) 

            // Public Methods (7) 

            /// <summary>
            /// Stores a region that will then be made available through this RegionCollection instance.
            /// </summary>
            /// <param name="region">The region to add.</param>
            /// <exception cref="System.ArgumentNullException">Thrown if <paramref name="region"/> is null.</exception>
            /// <exception cref="System.InvalidOperationException">Thrown if a region with the same name already exists in this <see cref="RegionCollection"/>.</exception>
            public void Add(IRegion region)
            {
                // No null or duplicate-name check is made here. A second region with an existing
                // name is stored next to the first, and lookups by name find the earlier one.
                _regions.Add(region);
            }

            /// <summary>
            /// Returns true if a region with the name provided exists
            /// </summary>
            /// <param name="regionName">Name of the region.</param>
            /// <returns>
            /// 	<c>true</c> if contains region with name; otherwise, <c>false</c>.
            /// </returns>
            /// <exception cref="System.ArgumentException">Thrown if <paramref name="regionName"/> is <see langword="null"/> or an empty string.</exception>
            public bool ContainsRegionWithName(string regionName)
            {
                // Plain string equality, so the comparison is case sensitive and a null name
                // raises no exception.
                return _regions.Any(r => r.Name == regionName);
            }

            /// <summary>
            /// Gets an enumerator to iterate through all regions in this region manager.
            /// </summary>
            /// <returns>An <see cref="IEnumerator`Region"/> to iterate through all <see cref="IRegion"/> in this region manager.</returns>
            public IEnumerator<IRegion> GetEnumerator()
            {
                return _regions.GetEnumerator();
            }

            /// <summary>
            /// Removes the region with the specified name from this RegionCollection
            /// </summary>
            /// <param name="regionName">Name of the region.</param>
            /// <returns>Whether the region was removed or not</returns>
            public bool Remove(string regionName)
            {
                // Only the first region with this name is removed, and any later duplicates stay.
                IRegion r = _regions.FirstOrDefault(r2 => r2.Name == regionName);

                if (r != null)
                {
                    _regions.Remove(r);
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Gets the <see ref="IRegion"/> from this collection with the request <paramref name="regionName"/>.
            /// </summary>
            /// <value>The <see cref="IRegion"/>.</value>
            public IRegion this[string regionName]
            {
                get
                {
                    // The indexer never returns null. Reading a missing name creates and stores a
                    // region, so on an empty collection this["Main"] leaves one entry, and a
                    // second read returns that same instance.
                    if (_regions.Any(r => r.Name == regionName))
                    {
                        return this._regions.FirstOrDefault(r => r.Name == regionName);
                    }

                    // Tab or plain regions follow the flag captured when this collection was
                    // built.
                    IRegion region = createTabRegions 
                        ? (IRegion) new TabRegionMock(_regionManager, regionName)
                        : (IRegion) new RegionMock(_regionManager, regionName);
                    _regions.Add(region);
                    return region;
                }
            }

            // Explicit Interface Implementations (1) 

            /// <summary>
            /// IEnumerable.GetEnumerator
            /// </summary>
            IEnumerator IEnumerable.GetEnumerator()
            {
                // The non-generic enumerator shares the same list iteration.
                return GetEnumerator();
            }

            #endregion Methods
        }
        #endregion RegionCollectionMock Class
    }
}
