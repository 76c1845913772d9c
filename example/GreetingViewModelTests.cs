/*
 * Defines a small view model whose Greeting setter raises PropertyChanged, and a fixture test that
 * resolves it from the container, shows it in a region and checks its change notification. The
 * test runs in order: it checks the reported view type, then the region registration, then one
 * property change inside the validator's scope.
 */
using System.ComponentModel;
using Microsoft.Practices.Composite.Regions;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.TestSupport.BaseClasses;
using Ralsatra.ApplicationFramework.TestSupport.Extensions;
using Ralsatra.ApplicationFramework.TestSupport.Mocks;
using Ralsatra.ApplicationFramework.TestSupport.Utility;
using Unity;

namespace Example
{
    public class GreetingViewModel : ViewModelBase, INotifyPropertyChanged
    {
        private string greeting;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Greeting
        {
            get { return this.greeting; }
            set
            {
                this.greeting = value;
                // The event is raised on every set, even when the new value equals the old one,
                // and nameof keeps the raised name as "Greeting".
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.Greeting)));
            }
        }
    }

    [TestClass]
    public class GreetingViewModelTests : ViewModelTestFixtureBase
    {
        /// <summary>
        /// Left empty, because the test needs nothing beyond what the base fixture's setup
        /// registers.
        /// </summary>
        protected override void OnSetup()
        {
        }

        [TestMethod]
        public void GreetingViewModel_ShownInMainRegion_NotifiesGreeting()
        {
            // The view model reports ViewMock as its view, so no real view is needed.
            this.Container.InjectMockView<GreetingViewModel>();
            var viewModel = this.Container.Resolve<GreetingViewModel>();
            Assert.AreEqual(typeof(ViewMock), viewModel.GetAssociatedViewType());

            // Views registered with a region land in the fixture's mocked region manager.
            var view = new ViewMock { ViewModel = viewModel };
            this.Container.Resolve<IRegionViewRegistry>().RegisterViewWithRegion("MainRegion", () => view);
            // Passing shows that registering through the resolved registry reaches the fixture's
            // region manager with no region created by the test.
            Assert.IsTrue(this.MockedRegionManager.IsViewActiveInAnyRegion(view));

            // Disposing the validator verifies that Greeting changed exactly once.
            using (var validator = new PropertyChangedValidator<GreetingViewModel>(viewModel))
            {
                validator.Expect(x => x.Greeting).Once();
                // This single assignment is the one change that Once counts. A second set would
                // raise the event again, because the setter never compares values.
                viewModel.Greeting = "Hello";
            }
        }
    }
}
