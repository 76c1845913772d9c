using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System;
using System.Collections.Generic;
using Microsoft.Practices.Composite.Regions;
using Ralsatra.ApplicationFramework.Internationalization;
using static Ralsatra.ApplicationFramework.TestSupport.Resources.Strings;

namespace Ralsatra.ApplicationFramework.TestSupport.Mocks
{
    /// <summary>
    /// A mocked-up implementation of IRegion;
    /// meant to be used for testing only.
    /// </summary>
    public class RegionMock : IRegion
    {
        /// <summary>
        /// Per-view state kept beside each view: the name given at Add, which may be null, and
        /// whether the view counts as active.
        /// </summary>
        private class ViewValue
        {
            #region Properties
            public string Name { get; set; }
            public bool IsActive { get; set; }
            #endregion
        }

        #region Private members
        /// <summary>
        /// Keyed by the view object itself, so a view can be added only once. Dictionary order is
        /// used as insertion order only while nothing has been removed.
        /// </summary>
        private Dictionary<Object, ViewValue> viewMap = new Dictionary<Object, ViewValue>();
        private IRegionManager regionManager;
        private Object context;
        private string name;
        private bool singleActiveRegion;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RegionMock"/> class.
        /// </summary>
        /// <param name="regionManager">The region manager.</param>
        /// <param name="regionName">Name of the region.</param>
        public RegionMock(IRegionManager regionManager, string regionName)
        {
            this.regionManager = regionManager;
            Name = regionName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RegionMock"/> class.
        /// </summary>
        /// <param name="regionManager">The region manager.</param>
        /// <param name="regionName">Name of the region.</param>
        /// <param name="singleActiveRegion">IF true, sets the mock active region to only one visible view at the time</param>
        public RegionMock(IRegionManager regionManager, string regionName, bool singleActiveRegion)
        {
            this.regionManager = regionManager;
            Name = regionName;
            this.singleActiveRegion = singleActiveRegion;
        }
        #endregion

        #region IRegion Members

        /// <summary>
        /// Makes a view visible and active.
        /// </summary>
        /// <param name="view">The view to activate.</param>
        public void Activate(Object view)
        {
            // A view that was never added is ignored here, whereas Deactivate and Remove throw for
            // the same input.
            if (this.viewMap.ContainsKey(view))
            {
                // only one active view is needed
                if (this.singleActiveRegion)
                {
                    // In single-active mode every view, the target included, is cleared first, so
                    // exactly one view stays active afterwards.
                    foreach (ViewValue viewValue in this.viewMap.Values)
                    {
                        viewValue.IsActive = false;
                    }
                }

                this.viewMap[view].IsActive = true;

                // Only ActiveViews is announced, even when other views were switched off in the
                // loop above.
                OnPropertyChanged(@"ActiveViews");
            }
        }

        /// <summary>
        /// Gets a collection of all active views.
        /// </summary>
        /// <value>The active views.</value>
        public IViewsCollection ActiveViews
        {
            get
            {
                // The query runs once, when ViewsCollectionMock copies it into a list, so the
                // result is a snapshot and does not follow later activations.
                IEnumerable<Object> e = from viewMapKeyValuePair in this.viewMap
                                        where viewMapKeyValuePair.Value.IsActive
                                        select viewMapKeyValuePair.Key;

                return new ViewsCollectionMock(e);
            }
        }

        /// <summary>
        /// Adds a view to the collection of views in this region, and creates a scoped region manager in that region.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="viewName">The name to associate with the view. This can be used to retrieve the view from the region.</param>
        /// <param name="createRegionManagerScope">When <see langword="true"/> the region will create a new region manager and associate it with the view. If <see langword="false"/> it will not.</param>
        /// <returns>The scoped region manager for the view being added.</returns>
        public IRegionManager Add(Object view, string viewName, bool createRegionManagerScope)
        {
            // This test uses reference equality on the keys. The dictionary's Add would also
            // reject a duplicate, but with its own message.
            if (this.viewMap.Any(viewMapKeyValuePair => viewMapKeyValuePair.Key == view))
            {
                throw new ArgumentException(new RalsatraMessage(MessageKeys.RegionMock_ViewAlreadyRegisteredException).ToString(CultureInfo.InvariantCulture));
            }

            // New views start active even in single-active mode, so a region can hold several
            // active views until Activate is called.
            this.viewMap.Add(view, new ViewValue() { IsActive = true, Name = viewName });

            OnPropertyChanged("Views");
            OnPropertyChanged("ActiveViews");

            // With a scope a fresh manager is returned; otherwise the region's own manager is
            // returned, so the caller shares it.
            if (createRegionManagerScope)
            {
                return this.regionManager.CreateRegionManager();
            }
            return this.regionManager;
        }

        /// <summary>
        /// Adds a view to the collection of views in this region.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="viewName">The name to associate with the view. This can be used to retrieve the view from the region.</param>
        /// <returns>The scoped region manager for the view being added.</returns>
        public IRegionManager Add(Object view, string viewName)
        {
            return this.Add(view, viewName, false);
        }

        /// <summary>
        /// Adds a view to the collection of views in this region.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <returns>The scoped region manager for the view being added.</returns>
        public IRegionManager Add(Object view)
        {
            // Passing null for view name if view name not passed in
            return this.Add(view, null, false);
        }

        /// <summary>
        /// Gets the collection of associated behaviors for this region.
        /// </summary>
        /// <value>The behaviors collection.</value>
        [SuppressMessage("Microsoft.Design", "CA1065", Justification = "It is OK for this mock method to throw an exception upon property access.")]
        public IRegionBehaviorCollection Behaviors
        {
            // Behaviors are not modelled; any test that reads this property fails.
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Gets or sets the context for the region.
        /// </summary>
        /// <value>The context.</value>
        public Object Context
        {
            get { return this.context; }
            set
            {
                // Reference comparison; setting the same instance again raises no PropertyChanged.
                if (this.context != value)
                {
                    this.context = value;
                    this.OnPropertyChanged("Context");
                }
            }
        }

        /// <summary>
        /// Makes a view visible and inactive.
        /// </summary>
        /// <param name="view">The view to deactivate.</param>
        public void Deactivate(Object view)
        {
            // A view that is not present throws ArgumentOutOfRangeException naming the "view"
            // parameter.
            if (this.viewMap.ContainsKey(view))
            {
                this.viewMap[view].IsActive = false;

                OnPropertyChanged("ActiveViews");
            }
            else
            {
                throw new ArgumentOutOfRangeException("view", new RalsatraMessage(MessageKeys.RegionMock_ViewIsNotContainedInViewMapException).ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Returns the first view that is registered with this name
        /// </summary>
        /// <param name="viewName">Name of the view.</param>
        /// <returns></returns>
        public Object GetView(string viewName)
        {
            // Returns the view or null
            return viewMap.Any(v => v.Value.Name == viewName) ? viewMap.FirstOrDefault(v => v.Value.Name == viewName).Key : null;
        }

        /// <summary>
        /// Gets the name of the region
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return this.name; }
            set
            {
                // The constructors set the name through this property. No handler can be attached
                // yet, so no notice is seen then.
                if (this.name != value)
                {
                    this.name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets the RegionManager associated with this Region.  This is set when the Region is added to the RegionCollection.
        /// </summary>
        public IRegionManager RegionManager
        {
            get { return this.regionManager; }
            set
            {
                // Unlike Name and Context, changing the manager raises no PropertyChanged.
                if (this.regionManager != value)
                {
                    this.regionManager = value;
                }
            }
        }

        /// <summary>
        /// Removes a view to the collection of views in this region.
        /// </summary>
        /// <param name="view">The view.</param>
        public void Remove(Object view)
        {
            // Like Add, removal announces both Views and ActiveViews.
            if (this.viewMap.ContainsKey(view))
            {
                this.viewMap.Remove(view);

                OnPropertyChanged("Views");
                OnPropertyChanged("ActiveViews");
            }
            else
            {
                throw new ArgumentOutOfRangeException("view", new RalsatraMessage(MessageKeys.RegionMock_ViewIsNotContainedInViewMapException).ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Gets a collection of all of the views that have been added to this region.
        /// </summary>
        public IViewsCollection Views
        {
            get
            {
                // Copies the keys at call time; views added later are not seen through an earlier
                // result.
                return new ViewsCollectionMock(this.viewMap.Keys);
            }
        }
        #endregion

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        private void OnPropertyChanged(string propertyName)
        {
            // Null check so raising is a no-op when no listener is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Immutable snapshot of views; CollectionChanged is never raised because the list is fixed
        /// at construction.
        /// </summary>
        private class ViewsCollectionMock : IViewsCollection
        {
            private readonly List<Object> views;

            /// <summary>
            /// Initializes a new instance of the <see cref="ViewsCollectionMock"/> class.
            /// </summary>
            /// <param name="views">The views.</param>
            public ViewsCollectionMock(IEnumerable<Object> views)
            {
                // Copying here forces the deferred query from ActiveViews and detaches the result
                // from the dictionary.
                this.views = new List<Object>(views);
            }

            /// <summary>
            /// Determines whether the specified value contains value.
            /// </summary>
            /// <param name="value">The value.</param>
            /// <returns>
            /// <c>true</c> if [contains] [the specified value]; otherwise, <c>false</c>.
            /// </returns>
            public bool Contains(Object value)
            {
                return this.views.Contains(value);
            }

            /// <summary>
            /// Returns an enumerator that iterates through a collection.
            /// </summary>
            /// <returns>
            /// An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
            /// </returns>
            public IEnumerator<Object> GetEnumerator()
            {
                return this.views.GetEnumerator();
            }

            /// <summary>
            /// Returns an enumerator that iterates through a collection.
            /// </summary>
            /// <returns>
            /// An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
            /// </returns>
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            #region INotifyCollectionChanged Members

            /// <summary>
            /// Occurs when notify collection changes.
            /// </summary>
            public event NotifyCollectionChangedEventHandler CollectionChanged;

            /// <summary>
            /// Called when notify collection changed.
            /// </summary>
            [SuppressMessage("Microsoft.Performance", "CA1811", Justification = "This method is part of a mock and has currently no upstream callers.")]
            void OnNotifyCollectionChanged()
            {
                // Reset is the only action sent, since a snapshot has no single item change to
                // report.
                if (this.CollectionChanged != null) this.CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }

            #endregion
        }
    }
}
