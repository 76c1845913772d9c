using System;
using System.Linq;
using Unity;
using Unity.Injection;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using System.Linq.Expressions;
using Ralsatra.ApplicationFramework.TestSupport.Mocks;

namespace Ralsatra.ApplicationFramework.TestSupport.Utility
{
    /// <summary>
    /// Test-only registration helpers for Unity containers.
    /// </summary>
    public static class UnityContainerTestExtensions
    {
        /// <summary>
        /// Registers TViewModel so that instances resolved from the container report ViewMock as
        /// their associated view, letting tests resolve view models without real views.
        /// </summary>
        public static void InjectMockViewType<TViewModel>(this IUnityContainer container)
            where TViewModel : IViewModel
        {
            // Cannot access GetAssociatedViewType directly from the interface (due to the explicit implementation), but via reflection so we need a dynamic expression
            // We need to say . . . Expression<Func<TViewModel, Object>> propertySelector = mockViewModel => ((IViewModel)mockViewModel).GetAssociatedViewType;

            // 1) The target base type of the expression must be the viewmodel
            var pMockViewModel = Expression.Parameter(typeof(TViewModel), "mockViewModel");

            // 2) Convert is an extra method call in the chain - the IViewModel is accessed from within the block so we need a conversion first
            var converted = Expression.Convert(pMockViewModel, typeof(IViewModel));

            // 3) Access the property through a property access - with BindingFlags to be able to check the internal method (but that doesn't matter for the expression here)
            var accessedPropertyClause = Expression.Property(converted, typeof(IViewModel).GetMethod("get_GetAssociatedViewType", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[] { }, null));

            // 4) Compose the lambda
            var propertySelector = Expression.Lambda<Func<TViewModel, Object>>(accessedPropertyClause, pMockViewModel);

            // Now we pass the stometimes fuzzy expression to the framework func to extract the property-name truely
            string propertyName = PropertyHelper.GetPropertyName<TViewModel>(propertySelector);

            // Register the view model type and inject the mock view type through the property
            Func<Type> mockViewResolutionFunc = () => typeof(ViewMock);

            // Unity sets the injected property by name on each resolved TViewModel, so the name
            // from PropertyHelper must match that property exactly. The injected value is the
            // delegate itself, which returns typeof(ViewMock) each time it is called.
            container.RegisterType<TViewModel>(
                new InjectionProperty(
                    propertyName,
                    mockViewResolutionFunc));
        }
    }
}
