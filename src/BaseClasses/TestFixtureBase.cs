using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using CommonServiceLocator;
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Moq;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.TestSupport.Mocks;
using RS = Ralsatra.ApplicationFramework.TestSupport.Resources.Strings;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;

using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;

namespace Ralsatra.ApplicationFramework.TestSupport.BaseClasses
{
    /// <summary>
    /// Fixture element for automated UT test elements.
    /// </summary>
    [TestClass]
    public abstract class TestFixtureBase
    {
        /// <summary>
        /// Gets the implicit Unity container instance created as test setup.
        /// </summary>
        protected IUnityContainer Container { get; private set; }

        /// <summary>
        /// Gets a test mocking factory for scope of the current test method.
        /// </summary>
        [CLSCompliant(false)]
        protected MockRepository TestMockFactory { get; private set; }

        /// <summary>
        /// Gets a list of all mocks created by the test method.
        /// </summary>
        protected List<Object> CreatedMockObjects { get; private set; }

        /// <summary>
        /// Gets the logger facade, which can be used by the fixture.
        /// </summary>
        protected IRalsatraLoggerFacade Logger { get { return Container.Resolve<IRalsatraLoggerFacade>(); } }

        /// <summary>
        /// Handles test method initialization
        /// </summary>
        [TestInitialize]
        public void Setup()
        {
            // The container is built before the mock factory and list exist. The logger factories
            // only run at resolve time, so resolving a logger inside
            // CreateContainerWithDefaultConfiguration would reach a null TestMockFactory.
            Container = CreateContainerWithDefaultConfiguration();

            CreatedMockObjects = new List<object>();
            // Loose mocks return default values for members without a setup instead of throwing.
            TestMockFactory = new MockRepository(MockBehavior.Loose);
            // Runs last so derived setup sees the container and the mock factory.
            OnSetup();
        }

        /// <summary>
        /// Create the Unity container instance for the fixture.
        /// </summary>
        /// <returns>Default-configured container which can be used by the fixture.</returns>
        /// <remarks>
        /// The container serves as reusable source for resolving standard dependencies or injecting TestFixture-Mocks
        /// to the system-under-test, e.g. for providing of a predefined error-handling strategy.
        /// </remarks>
        protected virtual IUnityContainer CreateContainerWithDefaultConfiguration()
        {
            var container = new UnityContainer();

            // The provider wraps the container being configured, as the Container property is only
            // set after this method returns.
            ServiceLocator.SetLocatorProvider(() => new ServiceLocatorMock(container));

            // Each resolve of a logger creates and records a fresh mock.
            container.RegisterType<ILoggerFacade>(new InjectionFactory(m => CreateMock<ILoggerFacade>().Object))
                     .RegisterType<IRalsatraLoggerFacade>(new InjectionFactory(m => CreateMock<IRalsatraLoggerFacade>().Object))
                     .RegisterInstance<IServiceLocator>(ServiceLocator.Current)
                     .RegisterType<IDispatcher, DispatcherMock>(new ContainerControlledLifetimeManager())
                     .RegisterType<IDispatcherFacade, DispatcherMock>(new ContainerControlledLifetimeManager());

            // One aggregator per container, so publishers and subscribers within a test share
            // events.
            container.RegisterType<IEventAggregator, ConcurrentEventAggregator>(new ContainerControlledLifetimeManager());
            container.RegisterType<ITaskSchedulerProvider, TaskSchedulerProviderMock>(new ContainerControlledLifetimeManager());

#pragma warning disable CS0618 // This check on Obsolete elements. Nothing to do here. We have to avoid a break in the base build.
            // Overriding this to return false leaves both interfaces unregistered, so a derived
            // fixture can register its own.
            if (ShouldUseUnitOfWorkAndTransactionMocks())
            {
                container.RegisterType<IUnitOfWorkFactory, UnitOfWorkFactoryMock>(new ContainerControlledLifetimeManager())
                         .RegisterType<IGenericTransaction, GenericTransactionMock>(new ContainerControlledLifetimeManager());
                }
#pragma warning restore CS0618

            return container;
        }

        /// <summary>
        /// A call-instance to disable the default use of the UnitOfWorkFactoryMock should decide to override this function using a null-implementation.
        /// </summary>
        /// <returns> A value of TRUE, if we want to use the default behaviour.</returns>
        protected virtual bool ShouldUseUnitOfWorkAndTransactionMocks()
        {
            return true;
        }

        /// <summary>
        /// Creates a Mock instance
        /// </summary>
        /// <typeparam name="T">The type to Mock.</typeparam>
        /// <returns>An instance of type <b>Mock&lt;T&gt;</b> </returns>
        [CLSCompliant(false)]
        protected Mock<T> CreateMock<T>() where T : class
        {
            // The mock's Object is recorded so the lookup helpers below can find it by type.
            var mock = TestMockFactory.Create<T>();
            CreatedMockObjects.Add(mock.Object);
            return mock;
        }

        /// <summary>
        /// Gets all created mocks of a specified type.
        /// </summary>
        /// <typeparam name="T">The type of interest.</typeparam>
        /// <returns>A list of type T mocks, if any mocks of this type was created during the creation of the fixture.</returns>
        [SuppressMessage("Microsoft.Design", "CA1006",
            Justification = "OL: The nested generic is required here.")]
        [SuppressMessage("Microsoft.Design", "CA1004",  // you can import types of namespace, because it's used as TestClass.GetCreatedMocksByType<IProcessData>()
            Justification = "OL: This method requires its type paramter T.")]
        [CLSCompliant(false)]
        protected List<Mock<T>> GetCreatedMocksByType<T>() where T : class
        {
            // Matching is by the mocked object's type, so a mock of an interface deriving from T
            // is returned too; Mock.Get recovers the wrapper.
            return CreatedMockObjects.FindAll(vm => vm is T).ConvertAll(vm => Mock.Get((T)vm));
        }

        /// <summary>
        /// Gets the return value created mock of an specified type and expects that exactly one mock was created.
        /// In the case of more or less the this function will throws an exception.
        /// </summary>
        /// <typeparam name="T">The type of interest.</typeparam>
        /// <returns>Mocked instance of type T.</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1303",
        Justification = "OL: This method is just used in test context. Localization is not required.")]
        [SuppressMessage("Microsoft.Design", "CA1004",
            Justification = "OL: This method requires its type paramter T.")] // you can import types of namespace, because it's used as TestClass.GetMockByType<IProcessData>()
        [CLSCompliant(false)]
        protected Mock<T> GetMockByType<T>() where T : class
        {
            var createdMocks = CreatedMockObjects.FindAll(vm => vm is T).ConvertAll(vm => Mock.Get((T)vm));

            // Both zero and several matches throw. The message states the type and the count
            // found; for example, resolving the ILoggerFacade logger twice gives a count of 2.
            if (createdMocks.Count != 1)
            {
                // Create a detail message for the case that not exactly one mock was found.
                string exceptionMessage = StringFormatter.Format(CultureInfo.InvariantCulture,
                    RS.InvalidResultOfMockFinding, typeof(T), createdMocks.Count);

                throw new InvalidOperationException(exceptionMessage);
            }
            return createdMocks.First();
        }

        /// <summary>
        /// Gets all created mock objects of a specified type.
        /// </summary>
        /// <typeparam name="T">The type of interest.</typeparam>
        /// <returns>A list of the mocked instances of type T.</returns>
        protected List<T> GetCreatedMockObjectsByType<T>() where T : class
        {
            // Returns the mocked objects themselves rather than their Mock wrappers.
            return CreatedMockObjects.FindAll(vm => vm is T).ConvertAll(vm => (T)vm);
        }

        /// <summary>
        /// Called at the end of the test method initialization.
        /// </summary>
        protected abstract void OnSetup();
    }
}
