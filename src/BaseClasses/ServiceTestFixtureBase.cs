/*
 * Builds the Unity container that Setup stores as the fixture's Container for service tests. It
 * points the global service locator at that container and registers mocked loggers, a dispatcher
 * mock, a single event aggregator, a task scheduler provider mock and unit-of-work mocks. Unlike
 * the base class, it registers the unit-of-work mocks as transient and does so regardless of
 * ShouldUseUnitOfWorkAndTransactionMocks.
 */
using CommonServiceLocator;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.TestSupport.Mocks;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Events;
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;

namespace Ralsatra.ApplicationFramework.TestSupport.BaseClasses
{
    /// <summary>
    /// Implementation of the test fixture base class suitable for testing Service classes.
    /// </summary>
    public abstract class ServiceTestFixtureBase : TestFixtureBase
    {
        protected override IUnityContainer CreateContainerWithDefaultConfiguration()
        {
            var container = new UnityContainer();
            // Wraps the container being configured, which Setup then keeps as the fixture's
            // Container.
            ServiceLocator.SetLocatorProvider(() => new ServiceLocatorMock(container));

            // The logger factories run at resolve time, not now, because CreateMock needs the mock
            // repository and list that Setup only creates after this method returns. Each resolve
            // adds a new mock, so after two resolves GetMockByType<ILoggerFacade> throws.
            container.RegisterType<ILoggerFacade>(new InjectionFactory(m => CreateMock<ILoggerFacade>().Object))
                     .RegisterType<IRalsatraLoggerFacade>(new InjectionFactory(m => CreateMock<IRalsatraLoggerFacade>().Object))
                     .RegisterInstance<IServiceLocator>(ServiceLocator.Current)
                     .RegisterType<IDispatcher, DispatcherMock>(new ContainerControlledLifetimeManager())
                     .RegisterType<IDispatcherFacade, DispatcherMock>(new ContainerControlledLifetimeManager());


            // One aggregator per container, so every subscriber in a test shares it.
            container.RegisterType<IEventAggregator, ConcurrentEventAggregator>(new ContainerControlledLifetimeManager());

#pragma warning disable CS0618 // This check on Obsolete elements. Nothing to do here. We have to avoid a break in the base build.
            // With no lifetime manager, each resolve returns a new mock, and no
            // IGenericTransaction is registered.
            container.RegisterType<IUnitOfWorkFactory, UnitOfWorkFactoryMock>()
                     .RegisterType<IUnitOfWork, UnitOfWorkMock>()
                     .RegisterType<UnitOfWorkMock>(new InjectionConstructor(typeof(IUnityContainer)));
#pragma warning restore CS0618
            container.RegisterType<ITaskSchedulerProvider, TaskSchedulerProviderMock>(new ContainerControlledLifetimeManager());

            // Setup then creates the mock list and repository and calls OnSetup.
            return container;
        }
    }
}
