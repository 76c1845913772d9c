/*
 * Checks the registrations ServiceTestFixtureBase puts into its Unity container: unit-of-work
 * mocks, their factory and the shared event aggregator.
 */
using CommonServiceLocator;
using Microsoft.Practices.Composite.Events;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.TestSupport.BaseClasses;
using Ralsatra.ApplicationFramework.TestSupport.Mocks;
using Unity;

namespace Ralsatra.ApplicationFramework.TestSupport.Tests
{
    [TestClass]
    public class ServiceFixtureTests : ServiceTestFixtureBase
    {
        /// <summary>
        /// Adds nothing, so the tests see only the base fixture's registrations.
        /// </summary>
        protected override void OnSetup()
        {
        }

        [TestMethod]
        public void ServiceFixtureContainer()
        {
            var unitOfWork = this.Container.Resolve<IUnitOfWork>();
            Assert.IsInstanceOfType(unitOfWork, typeof(UnitOfWorkMock));
            // Each resolve yields a fresh UnitOfWorkMock, and the factory likewise creates a new
            // one per call.
            Assert.AreNotSame(unitOfWork, this.Container.Resolve<IUnitOfWork>());

            var factory = this.Container.Resolve<IUnitOfWorkFactory>();
            var created = factory.Create();
            Assert.IsInstanceOfType(created, typeof(UnitOfWorkMock));
            Assert.AreNotSame(created, factory.Create());

            // IGenericTransaction stays unregistered here, whereas the view-model fixture
            // registers a mock, and the event aggregator is one instance shared with the service
            // locator.
            Assert.IsFalse(this.Container.IsRegistered<IGenericTransaction>());
            Assert.AreSame(this.Container.Resolve<IEventAggregator>(), this.Container.Resolve<IServiceLocator>().GetInstance<IEventAggregator>());
        }
    }
}
