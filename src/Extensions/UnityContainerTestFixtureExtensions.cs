using System;
using System.Linq.Expressions;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Unity;
using Unity.Injection;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation;
using Ralsatra.ApplicationFramework.TestSupport.Mocks;

namespace Ralsatra.ApplicationFramework.TestSupport.Extensions
{
    public static class UnityContainerTestFixtureExtensions
    {
        /// <summary>
        /// Simulates the creation of the specified ViewModel's View by directly injecting a Mock view type into the ViewModel's 
        /// "GetAssociatedViewType" property. 
        /// </summary>        
        public static void InjectMockView<TViewModel>(this IUnityContainer container)
            where TViewModel : ViewModelBase
        {
            // Taking the name from the expression keeps it in step if the property is renamed.
            string propName = PropertyHelper.GetPropertyName<TViewModel>(vm => vm.GetAssociatedViewType);
            // Wrapped in a delegate so Unity injects the value as is; a bare Type would be
            // resolved as a dependency instead.
            Func<Type> mockViewResolutionFunc = () => typeof(ViewMock);
            
            container.RegisterType<TViewModel>(new InjectionProperty(propName, mockViewResolutionFunc));
        }
    }
}
