using System;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ralsatra.ApplicationFramework.TestSupport.Mocks
{
    /// <summary>
    /// Concrete class for mocking the <see cref="IView"/> interface.
    /// </summary>
    public class ViewMock : IView
    {
        private IViewModel viewModel;

        /// <summary>
        /// Ctor.
        /// </summary>
        public ViewMock()
        {
            // Supress a unused member warning coming from the event declaration below.
            var unused = this.PreviewViewModelChanged;
        }

        /// <inheritdoc />
        public IViewModel ViewModel
        {
            // Plain storage; setting it never raises PreviewViewModelChanged.
            get { return viewModel; }
            set { viewModel = value; }
        }

        /// <inheritdoc />
        public event EventHandler<ViewModelChangedEventArgs> PreviewViewModelChanged;
    }
}
