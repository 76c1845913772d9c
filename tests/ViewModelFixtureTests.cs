/*
 * Checks what ViewModelTestFixtureBase registers: its MockedRegionManager serves both the
 * container and the global service locator, a view registry feeds regions, and the help,
 * wait-cursor, operation-executor and transaction services resolve to mocks or test
 * implementations. Further tests cover the registry's contents, the manager's per-view region
 * queries and the two container extensions that attach ViewMock as a view model's view.
 */
using System;
using System.Linq;
using CommonServiceLocator;
using Microsoft.Practices.Composite.Regions;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Utility.ContextHelp;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Ralsatra.ApplicationFramework.TestSupport.BaseClasses;
using Ralsatra.ApplicationFramework.TestSupport.Extensions;
using Ralsatra.ApplicationFramework.TestSupport.Mocks;
using Ralsatra.ApplicationFramework.TestSupport.Utility;
using Unity;

namespace Ralsatra.ApplicationFramework.TestSupport.Tests
{
    [TestClass]
    public class ViewModelFixtureTests : ViewModelTestFixtureBase
    {
        /// <summary>
        /// Adds nothing beyond the base fixture's setup.
        /// </summary>
        protected override void OnSetup()
        {
        }

        [TestMethod]
        public void ViewModelFixtureContainer()
        {
            Assert.AreSame(this.MockedRegionManager, this.Container.Resolve<IRegionManager>());
            // ServiceLocator.Current resolves the same instance, so code using the global locator
            // sees the same mock manager.
            Assert.AreSame(this.MockedRegionManager, ServiceLocator.Current.GetInstance<IRegionManager>());
            Assert.AreSame(this.MockedRegionManager, this.Container.Resolve<IServiceLocator>().GetInstance<IRegionManager>());

            this.Container.Resolve<IRegionViewRegistry>().RegisterViewWithRegion("Main", () => "view");
            // Registering a view with a region puts it straight into that region's Views.
            Assert.IsTrue(this.MockedRegionManager.Regions["Main"].Views.Contains("view"));

            Assert.AreNotSame(this.Container.Resolve<IHelpWrapper>(), this.Container.Resolve<IHelpWrapper>());
            // Every resolve creates a new mock and the fixture records each one, so the two
            // resolves above give a count of 2.
            Assert.AreEqual(2, this.GetCreatedMockObjectsByType<IHelpWrapper>().Count);
            // The wait-cursor endpoint resolves to one shared instance.
            Assert.AreSame(this.Container.Resolve<IWaitCursorEndpoint>(), this.Container.Resolve<IWaitCursorEndpoint>());
            Assert.IsInstanceOfType(this.Container.Resolve<ILongRunningOperationExecutor>(), typeof(ViewModelSynchronousOperationExecutor));
            // Unlike the service fixture, this one registers IGenericTransaction, as a
            // GenericTransactionMock.
            Assert.IsInstanceOfType(this.Container.Resolve<IGenericTransaction>(), typeof(GenericTransactionMock));
        }

        [TestMethod]
        public void ViewRegistry()
        {
            var registry = this.Container.Resolve<IRegionViewRegistry>();
            var byDelegate = new object();

            registry.RegisterViewWithRegion("Main", () => byDelegate);
            registry.RegisterViewWithRegion("Main", typeof(ViewMock));

            // Contents come back in registration order: the delegate's object first, then a
            // ViewMock created from the type.
            var contents = registry.GetContents("Main").ToList();
            Assert.AreEqual(2, contents.Count);
            Assert.AreSame(byDelegate, contents[0]);
            Assert.IsInstanceOfType(contents[1], typeof(ViewMock));
            // A region with no registrations gives an empty sequence.
            Assert.AreEqual(0, registry.GetContents("Side").Count());
        }

        [TestMethod]
        public void RegionChecks()
        {
            var active = new object();
            var inactive = new object();
            var region = this.MockedRegionManager.Regions["Main"];
            region.Add(active);
            region.Add(inactive);
            // The inactive view stays registered in Main but leaves its active views.
            region.Deactivate(inactive);

            Assert.IsTrue(this.MockedRegionManager.IsViewActiveInAnyRegion(active));
            Assert.IsFalse(this.MockedRegionManager.IsViewDisabledInAllRegions(active));
            Assert.IsFalse(this.MockedRegionManager.IsViewActiveInAnyRegion(inactive));
            Assert.IsTrue(this.MockedRegionManager.IsViewDisabledInAllRegions(inactive));
            Assert.IsTrue(this.MockedRegionManager.IsViewRegisteredInAnyRegion(inactive));
            // A view never added to any region counts as not registered.
            Assert.IsFalse(this.MockedRegionManager.IsViewRegisteredInAnyRegion(new object()));
        }

        [TestMethod]
        public void InjectMockView()
        {
            // After injection, resolving the view model gives one whose associated view type is
            // ViewMock.
            this.Container.InjectMockView<TestViewModel>();

            var viewModel = this.Container.Resolve<TestViewModel>();

            Assert.AreEqual(typeof(ViewMock), viewModel.GetAssociatedViewType());
        }

        [TestMethod]
        public void InjectMockViewType()
        {
            // Same outcome as InjectMockView, here read through the IViewModel interface.
            this.Container.InjectMockViewType<TestViewModel>();

            IViewModel viewModel = this.Container.Resolve<TestViewModel>();

            Assert.AreEqual(typeof(ViewMock), viewModel.GetAssociatedViewType());
        }
    }
}
