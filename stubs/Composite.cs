// Stand-in for the Prism 2 event, logging and dispatcher interfaces
// (Microsoft.Practices.Composite.*), which no registry serves. The library only registers or
// mocks the first two; the facade holds the one member the library's DispatcherMock implements.
using System;

namespace Microsoft.Practices.Composite.Events
{
    /// <summary>
    /// Publishes and subscribes events.
    /// </summary>
    public interface IEventAggregator
    {
    }
}

namespace Microsoft.Practices.Composite.Logging
{
    /// <summary>
    /// Writes log entries.
    /// </summary>
    public interface ILoggerFacade
    {
    }
}

namespace Microsoft.Practices.Composite.Presentation.Events
{
    /// <summary>
    /// Runs delegates on a dispatcher.
    /// </summary>
    public interface IDispatcherFacade
    {
        /// <summary>
        /// Runs a delegate with one argument.
        /// </summary>
        void BeginInvoke(Delegate method, object arg);
    }
}
