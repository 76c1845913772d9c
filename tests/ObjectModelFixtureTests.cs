/*
 * Checks the base object-model fixture: what its container resolves by default, how it records the
 * mocks it creates, and how one override leaves out the unit-of-work and transaction mocks.
 * OnSetup runs with the fixture's container already in place and resolves one logger. Each test
 * therefore starts with one recorded IRalsatraLoggerFacade mock, and FixtureDefaultContainer
 * asserts that exact count.
 */
using System;
using System.Linq;
using CommonServiceLocator;
using Moq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.ContextHelp;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.TestSupport.BaseClasses;
using Ralsatra.ApplicationFramework.TestSupport.Mocks;
using Unity;

namespace Ralsatra.ApplicationFramework.TestSupport.Tests
{
    [TestClass]
    public class ObjectModelFixtureTests : ObjectModelTestFixtureBase
    {
        /// <summary>
        /// Holds the container seen during OnSetup, so a test can show that it sees the same
        /// container.
        /// </summary>
        private IUnityContainer containerAtSetup;

        protected override void OnSetup()
        {
            this.containerAtSetup = this.Container;
            // Resolving a logger creates a mock, so it needs the mock factory that Setup makes.
            this.Container.Resolve<IRalsatraLoggerFacade>();
        }

        [TestMethod]
        public void FixtureDefaultContainer()
        {
            Assert.AreSame(this.Container, this.containerAtSetup);

            var first = this.Container.Resolve<ILoggerFacade>();
            // Each resolve of ILoggerFacade creates a new mock, so two resolves leave two recorded
            // mocks. The IRalsatraLoggerFacade count stays at the one mock that OnSetup resolved.
            Assert.AreNotSame(first, this.Container.Resolve<ILoggerFacade>());
            Assert.AreEqual(2, this.GetCreatedMockObjectsByType<ILoggerFacade>().Count);
            Assert.AreEqual(1, this.GetCreatedMockObjectsByType<IRalsatraLoggerFacade>().Count);

            var locator = this.Container.Resolve<IServiceLocator>();
            // The locator gives the same instances as the container, and ServiceLocator.Current
            // gives them too.
            Assert.AreSame(this.Container.Resolve<IEventAggregator>(), locator.GetInstance<IEventAggregator>());
            Assert.AreSame(this.Container.Resolve<ITaskSchedulerProvider>(), ServiceLocator.Current.GetInstance<ITaskSchedulerProvider>());
            Assert.IsInstanceOfType(this.Container.Resolve<ITaskSchedulerProvider>(), typeof(TaskSchedulerProviderMock));

            Assert.IsInstanceOfType(this.Container.Resolve<IDispatcher>(), typeof(DispatcherMock));
            Assert.IsInstanceOfType(this.Container.Resolve<IDispatcherFacade>(), typeof(DispatcherMock));
            Assert.IsInstanceOfType(this.Container.Resolve<IUnitOfWorkFactory>(), typeof(UnitOfWorkFactoryMock));
            // IGenericTransaction resolves to one shared instance, unlike StartTransaction, which
            // returns a new transaction on each call.
            Assert.AreSame(this.Container.Resolve<IGenericTransaction>(), this.Container.Resolve<IGenericTransaction>());
        }

        [TestMethod]
        public void MockBookkeeping()
        {
            // CreateMock records the mock, so the lookups below find it both as a Mock and as its
            // object.
            Mock<IHelpWrapper> created = this.CreateMock<IHelpWrapper>();

            Assert.AreSame(created, this.GetCreatedMocksByType<IHelpWrapper>().Single());
            Assert.AreSame(created.Object, this.GetCreatedMockObjectsByType<IHelpWrapper>().Single());
            Assert.AreSame(created, this.GetMockByType<IHelpWrapper>());
            var logger = this.Logger;
            // The Logger property returns the most recently created IRalsatraLoggerFacade mock
            // object.
            Assert.AreSame(logger, this.GetCreatedMockObjectsByType<IRalsatraLoggerFacade>().Last());
        }

        [TestMethod]
        public void GetMockByType_NoneOrSeveralFound_ThrowsNamingTypeAndCount()
        {
            // GetMockByType throws InvalidOperationException unless exactly one mock of the type
            // exists. Its message names the type's full name and the count found: 0 here, and 2
            // after the two resolves below.
            var none = Assert.ThrowsException<InvalidOperationException>(() => this.GetMockByType<IHelpWrapper>());
            StringAssert.Contains(none.Message, typeof(IHelpWrapper).FullName);
            StringAssert.Contains(none.Message, "0");

            this.Container.Resolve<ILoggerFacade>();
            this.Container.Resolve<ILoggerFacade>();
            var several = Assert.ThrowsException<InvalidOperationException>(() => this.GetMockByType<ILoggerFacade>());
            StringAssert.Contains(several.Message, typeof(ILoggerFacade).FullName);
            StringAssert.Contains(several.Message, "2");
        }

        [TestMethod]
        public void UnitOfWork()
        {
            using (IUnitOfWork unitOfWork = this.Container.Resolve<IUnitOfWorkFactory>().Create())
            {
                Assert.IsInstanceOfType(unitOfWork, typeof(UnitOfWorkMock));
                IGenericTransaction first = unitOfWork.StartTransaction();
                Assert.IsInstanceOfType(first, typeof(GenericTransactionMock));
                Assert.AreNotSame(first, unitOfWork.StartTransaction());

                // Commit followed by Rollback on one transaction, and disposing it twice, must not
                // throw. The test fails only if one of these calls throws.
                first.Commit();
                first.Rollback();
                unitOfWork.Commit();
                ((IDisposable)first).Dispose();
                ((IDisposable)first).Dispose();
            }
        }
    }

    [TestClass]
    public class FixtureWithoutUnitOfWorkMocksTests : ObjectModelTestFixtureBase
    {
        /// <summary>
        /// Returning false makes setup leave IUnitOfWorkFactory and IGenericTransaction
        /// unregistered, as the test below asserts.
        /// </summary>
        protected override bool ShouldUseUnitOfWorkAndTransactionMocks()
        {
            return false;
        }

        protected override void OnSetup()
        {
        }

        [TestMethod]
        public void ShouldUseUnitOfWorkAndTransactionMocks_False_LeavesThemUnregistered()
        {
            Assert.IsFalse(this.Container.IsRegistered<IUnitOfWorkFactory>());
            Assert.IsFalse(this.Container.IsRegistered<IGenericTransaction>());
        }
    }
}
