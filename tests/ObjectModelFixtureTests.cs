using System;
using CommonServiceLocator;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.TestSupport.BaseClasses;
using Ralsatra.ApplicationFramework.TestSupport.Mocks;
using Unity;

namespace Ralsatra.ApplicationFramework.TestSupport.Tests
{
    [TestClass]
    public class ObjectModelFixtureTests : ObjectModelTestFixtureBase
    {
        private IUnityContainer containerAtSetup;

        protected override void OnSetup()
        {
            // Resolving a logger creates a mock, so it needs the mock factory that Setup makes.
            this.containerAtSetup = this.Container;
            this.Container.Resolve<IRalsatraLoggerFacade>();
        }

        [TestMethod]
        public void DefaultContainer_ResolvesTheFixtureMocks()
        {
            Assert.AreSame(this.Container, this.containerAtSetup);

            var first = this.Container.Resolve<ILoggerFacade>();
            Assert.AreNotSame(first, this.Container.Resolve<ILoggerFacade>());
            Assert.AreEqual(2, this.GetCreatedMockObjectsByType<ILoggerFacade>().Count);
            Assert.AreEqual(1, this.GetCreatedMockObjectsByType<IRalsatraLoggerFacade>().Count);

            var locator = this.Container.Resolve<IServiceLocator>();
            Assert.AreSame(this.Container.Resolve<IEventAggregator>(), locator.GetInstance<IEventAggregator>());
            Assert.AreSame(this.Container.Resolve<ITaskSchedulerProvider>(), ServiceLocator.Current.GetInstance<ITaskSchedulerProvider>());
            Assert.IsInstanceOfType(this.Container.Resolve<ITaskSchedulerProvider>(), typeof(TaskSchedulerProviderMock));

            Assert.IsInstanceOfType(this.Container.Resolve<IDispatcher>(), typeof(DispatcherMock));
            Assert.IsInstanceOfType(this.Container.Resolve<IDispatcherFacade>(), typeof(DispatcherMock));
            Assert.IsInstanceOfType(this.Container.Resolve<IUnitOfWorkFactory>(), typeof(UnitOfWorkFactoryMock));
            Assert.AreSame(this.Container.Resolve<IGenericTransaction>(), this.Container.Resolve<IGenericTransaction>());
        }
    }
}
