using CommonServiceLocator;
using Unity;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.TestSupport.Mocks;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;

using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;

namespace Ralsatra.ApplicationFramework.TestSupport.BaseClasses
{
    /// <summary>
    /// Implementation of the test fixture base class suitable for testing sub-models of an entity class.
    /// </summary>
    public abstract class ObjectModelTestFixtureBase : TestFixtureBase
    {
    }
}
