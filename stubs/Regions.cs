// Stand-in for the Prism 2 region interfaces (Microsoft.Practices.Composite.Regions), which no
// registry serves. It holds only the members that the library's mocks implement.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Microsoft.Practices.Composite.Regions
{
    /// <summary>
    /// Manages the regions of an application.
    /// </summary>
    public interface IRegionManager
    {
        /// <summary>
        /// Gets the regions of this manager.
        /// </summary>
        IRegionCollection Regions { get; }

        /// <summary>
        /// Creates a new region manager.
        /// </summary>
        IRegionManager CreateRegionManager();
    }

    /// <summary>
    /// The regions of a region manager, by name.
    /// </summary>
    public interface IRegionCollection : IEnumerable<IRegion>
    {
        /// <summary>
        /// Gets the region with the given name.
        /// </summary>
        IRegion this[string regionName] { get; }

        /// <summary>
        /// Adds a region.
        /// </summary>
        void Add(IRegion region);

        /// <summary>
        /// Removes the region with the given name.
        /// </summary>
        bool Remove(string regionName);

        /// <summary>
        /// Tells whether a region with the given name exists.
        /// </summary>
        bool ContainsRegionWithName(string regionName);
    }

    /// <summary>
    /// A region that holds views.
    /// </summary>
    public interface IRegion : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the views of this region.
        /// </summary>
        IViewsCollection Views { get; }

        /// <summary>
        /// Gets the active views of this region.
        /// </summary>
        IViewsCollection ActiveViews { get; }

        /// <summary>
        /// Gets or sets the context of this region.
        /// </summary>
        object Context { get; set; }

        /// <summary>
        /// Gets or sets the name of this region.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the region manager of this region.
        /// </summary>
        IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Gets the behaviors of this region.
        /// </summary>
        IRegionBehaviorCollection Behaviors { get; }

        /// <summary>
        /// Adds a view.
        /// </summary>
        IRegionManager Add(object view);

        /// <summary>
        /// Adds a view under a name.
        /// </summary>
        IRegionManager Add(object view, string viewName);

        /// <summary>
        /// Adds a view under a name, optionally with a scoped region manager.
        /// </summary>
        IRegionManager Add(object view, string viewName, bool createRegionManagerScope);

        /// <summary>
        /// Removes a view.
        /// </summary>
        void Remove(object view);

        /// <summary>
        /// Activates a view.
        /// </summary>
        void Activate(object view);

        /// <summary>
        /// Deactivates a view.
        /// </summary>
        void Deactivate(object view);

        /// <summary>
        /// Gets the view added under the given name.
        /// </summary>
        object GetView(string viewName);
    }

    /// <summary>
    /// A collection of views.
    /// </summary>
    public interface IViewsCollection : IEnumerable<object>, INotifyCollectionChanged
    {
        /// <summary>
        /// Tells whether the collection holds the view.
        /// </summary>
        bool Contains(object value);
    }

    /// <summary>
    /// The behaviors of a region.
    /// </summary>
    public interface IRegionBehaviorCollection
    {
    }

    /// <summary>
    /// Registers views with regions.
    /// </summary>
    public interface IRegionViewRegistry
    {
        /// <summary>
        /// Raised when a view is registered with a region.
        /// </summary>
        event EventHandler<ViewRegisteredEventArgs> ContentRegistered;

        /// <summary>
        /// Gets the views registered with a region.
        /// </summary>
        IEnumerable<object> GetContents(string regionName);

        /// <summary>
        /// Registers a view, made by a delegate, with a region.
        /// </summary>
        void RegisterViewWithRegion(string regionName, Func<object> getContentDelegate);

        /// <summary>
        /// Registers a view, by its type, with a region.
        /// </summary>
        void RegisterViewWithRegion(string regionName, Type viewType);
    }

    /// <summary>
    /// Data of <see cref="IRegionViewRegistry.ContentRegistered"/>.
    /// </summary>
    public class ViewRegisteredEventArgs : EventArgs
    {
    }
}
