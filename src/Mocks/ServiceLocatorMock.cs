using System;
using System.Collections.Generic;
using CommonServiceLocator;
using Unity;

namespace Ralsatra.ApplicationFramework.TestSupport.Mocks
{
    /// <summary>
    /// Lightweight service locator that utilizes the Unity container.
    /// </summary>
    public class ServiceLocatorMock : IServiceLocator
    {
        /// <summary>
        /// Every lookup goes straight to this container; what resolves depends only on what the
        /// test registered.
        /// </summary>
        private IUnityContainer container;

        /// <summary>
        /// Initialize the class.
        /// </summary>
        /// <param name="container"></param>
        public ServiceLocatorMock(IUnityContainer container)
        {
            // Not checked for null; a null container fails on the first lookup.
            this.container = container;
        }

        /// <summary>
        /// Service provider that returns instances of all specified service.
        /// </summary>
        /// <typeparam name="TService"> Type of the service. </typeparam>
        /// <returns> Collection of all instances.</returns>
        public IEnumerable<TService> GetAllInstances<TService>()
        {
            // Unity's ResolveAll returns only named registrations, so an unnamed default
            // registration is not in the result.
            return container.ResolveAll<TService>();
        }

        /// <summary>
        /// Service provider that returns instances of all specified service.
        /// </summary>
        /// <param name="serviceType"> Type of the service. </param>
        /// <returns> Collection of all instances.</returns>
        public IEnumerable<object> GetAllInstances(Type serviceType)
        {
            return container.ResolveAll(serviceType);
        }

        /// <summary>
        /// Returns the named instance of the specified service.
        /// </summary>
        /// <typeparam name="TService"> Type of the service. </typeparam>
        /// <param name="key"> The key under which it has been registered. </param>
        /// <returns> Instance of the named service.</returns>
        public TService GetInstance<TService>(string key)
        {
            // A null key resolves the default, unnamed registration.
            return container.Resolve<TService>(key);
        }

        /// <summary>
        /// Returns the default instance of the specified service.
        /// </summary>
        /// <typeparam name="TService"> Type of the service.</typeparam>
        /// <returns> Instance of the default service.</returns>
        public TService GetInstance<TService>()
        {
            return container.Resolve<TService>();
        }

        /// <summary>
        /// Returns the named instance of the specified service.
        /// </summary>
        /// <param name="serviceType"> Type of the service. </param>
        /// <param name="key">The key under which it has been registered.</param>
        /// <returns>Instance of the named service.</returns>
        public object GetInstance(Type serviceType, string key)
        {
            return container.Resolve(serviceType, key);
        }

        /// <summary>
        /// Returns the default instance of the specified service.
        /// </summary>
        /// <param name="serviceType"> Type of the service. </param>
        /// <returns> Instance of the default service.</returns>
        public object GetInstance(Type serviceType)
        {
            // An unregistered concrete class is built by Unity; an unregistered interface makes
            // the resolve throw.
            return container.Resolve(serviceType);
        }

        /// <summary>
        /// Returns a service object of type <paramref name="serviceType" />.
        /// </summary>
        /// <param name="serviceType">Type of the service.</param>
        /// <returns>Instance of the service.</returns>
        /// <filterpriority>2</filterpriority>
        public object GetService(Type serviceType)
        {
            // Resolves the same way as GetInstance(Type), so a missing service throws rather than
            // returning null.
            return container.Resolve(serviceType);
        }
    }
}
