/*
 * Builds the dependency container for view-model tests: it takes the base fixture's container and
 * registers mocks or test types for logging, help, dispatching, events, regions, wait cursor, task
 * scheduling and long-running operations, and unit-of-work and transaction mocks when the hook
 * allows. The global ServiceLocator is pointed at a locator mock over the same container, so code
 * resolving through ServiceLocator.Current sees these registrations.
 */
using System;
using System.Linq.Expressions;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Regions;
using CommonServiceLocator;
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using Moq;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.ContextHelp;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Ralsatra.ApplicationFramework.TestSupport.Mocks;

namespace Ralsatra.ApplicationFramework.TestSupport.BaseClasses
{
	public abstract class ViewModelTestFixtureBase : TestFixtureBase
	{
		protected RegionManagerMock MockedRegionManager
		{
			// The cast holds because IRegionManager maps to RegionManagerMock with a
			// container-controlled lifetime, so every call returns the one instance the view model
			// also received.
			get => (RegionManagerMock)this.Container.Resolve<IRegionManager>();
		}

		protected override IUnityContainer CreateContainerWithDefaultConfiguration()
		{
			// take the base container, which has the unit of work etc already configured.
			var container = base.CreateContainerWithDefaultConfiguration();

			// set the mocked service locator
			ServiceLocator.SetLocatorProvider(
				() => new ServiceLocatorMock(container));

			// The factory runs on each resolve, so CreateMock is called again for every resolution
			// of these three interfaces.
			container.RegisterType<ILoggerFacade>(new InjectionFactory(m => this.CreateMock<ILoggerFacade>().Object));
			container.RegisterType<IRalsatraLoggerFacade>(new InjectionFactory(m => this.CreateMock<IRalsatraLoggerFacade>().Object));
			container.RegisterType<IHelpWrapper>(new InjectionFactory(m => this.CreateMock<IHelpWrapper>().Object));

			// This must follow SetLocatorProvider, because ServiceLocator.Current is read through
			// the provider set above.
			container.RegisterInstance<IServiceLocator>(ServiceLocator.Current);

			container.RegisterType<IDispatcher, DispatcherMock>(new ContainerControlledLifetimeManager());
			container.RegisterType<IDispatcherFacade, DispatcherMock>(new ContainerControlledLifetimeManager());
			container.RegisterType<IEventAggregator, ConcurrentEventAggregator>(new ContainerControlledLifetimeManager());

			container.RegisterType<IRegionManager, RegionManagerMock>(new ContainerControlledLifetimeManager());
			container.RegisterType<IRegionViewRegistry, RegionViewRegistryMock>();

			// something related to waitcursor...
			container.RegisterInstance(new Mock<IWaitCursorEndpoint>().Object);

			container.RegisterType<ITaskSchedulerProvider, TaskSchedulerProviderMock>(new ContainerControlledLifetimeManager());
			container.RegisterType<ILongRunningOperationExecutor, ViewModelSynchronousOperationExecutor>();

			// When the hook returns false, the unit-of-work and transaction registrations from the
			// base container stay in place; when true, these later registrations take over.
			if (this.ShouldUseUnitOfWorkAndTransactionMocks())
			{
				container.RegisterType<IUnitOfWorkFactory, UnitOfWorkFactoryMock>(new ContainerControlledLifetimeManager());
				container.RegisterType<IGenericTransaction, GenericTransactionMock>(new ContainerControlledLifetimeManager());
			}

			return container;
		}
	}
}
