using System;
using Microsoft.Practices.Composite.Regions;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    /// <summary>
    /// A view that shows a view model.
    /// </summary>
    public interface IView
    {
        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        IViewModel ViewModel { get; set; }

        /// <summary>
        /// Raised before the view model changes.
        /// </summary>
        event EventHandler<ViewModelChangedEventArgs> PreviewViewModelChanged;
    }

    /// <summary>
    /// A view model.
    /// </summary>
    public interface IViewModel
    {
        /// <summary>
        /// Gets the function that tells the type of the view associated with this view model.
        /// </summary>
        Func<Type> GetAssociatedViewType { get; }
    }

    /// <summary>
    /// Data of a change of a view's view model.
    /// </summary>
    public class ViewModelChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Base class of view models.
    /// </summary>
    public abstract class ViewModelBase : IViewModel
    {
        /// <summary>
        /// Gets or sets the function that tells the type of the associated view.
        /// </summary>
        public Func<Type> GetAssociatedViewType { get; set; }
    }

    /// <summary>
    /// A view model that hosts tabs.
    /// </summary>
    public interface ITabControllerViewModel
    {
    }
}

namespace Ralsatra.ApplicationFramework.Presentation.Regions
{
    /// <summary>
    /// A region whose views are the tabs of a view model.
    /// </summary>
    public interface ITabViewModelRegion : IRegion
    {
        /// <summary>
        /// Gets or sets the view model that hosts the tabs.
        /// </summary>
        ITabControllerViewModel HostingViewModel { get; set; }
    }
}

namespace Ralsatra.ApplicationFramework.Presentation.Utility
{
    /// <summary>
    /// Shows and hides the wait cursor.
    /// </summary>
    public interface IWaitCursorEndpoint
    {
    }

    /// <summary>
    /// Runs long operations.
    /// </summary>
    public interface ILongRunningOperationExecutor
    {
    }

    /// <summary>
    /// Runs a view model's long operations synchronously.
    /// </summary>
    public class ViewModelSynchronousOperationExecutor : ILongRunningOperationExecutor
    {
    }
}
