using System;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ralsatra.ApplicationFramework.Foundation.Events
{
    /// <summary>
    /// The framework's event aggregator, safe to share between threads.
    /// </summary>
    public class ConcurrentEventAggregator : IEventAggregator
    {
    }
}

namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    /// <summary>
    /// The severity of a log entry.
    /// </summary>
    public enum RalsatraLogLevel
    {
        /// <summary>
        /// Tracing detail.
        /// </summary>
        Trace,

        /// <summary>
        /// An error.
        /// </summary>
        Error,

        /// <summary>
        /// An error the application cannot go on from.
        /// </summary>
        Fatal
    }

    /// <summary>
    /// The area a log entry belongs to.
    /// </summary>
    public enum RalsatraLogCategory
    {
        /// <summary>
        /// No particular area.
        /// </summary>
        General
    }

    /// <summary>
    /// Writes log entries.
    /// </summary>
    public interface IRalsatraLoggerFacade
    {
        /// <summary>
        /// Tells whether entries of the level and category are logged.
        /// </summary>
        bool IsLogEnabled(RalsatraLogLevel level, RalsatraLogCategory category);

        /// <summary>
        /// Logs an exception.
        /// </summary>
        void Log(RalsatraLogCategory category, Exception ex);

        /// <summary>
        /// Logs a message.
        /// </summary>
        void Log(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase messageWrapper);
    }
}

namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
    /// <summary>
    /// Provides task schedulers.
    /// </summary>
    public interface ITaskSchedulerProvider
    {
        /// <summary>
        /// Gets a scheduler for the current synchronization context.
        /// </summary>
        TaskScheduler GetFromCurrentSynchronizationContext();
    }

    /// <summary>
    /// Helpers for properties.
    /// </summary>
    public static class PropertyHelper
    {
        /// <summary>
        /// Gets the name of the member that the expression selects.
        /// </summary>
        /// <typeparam name="T">The type the expression starts from.</typeparam>
        /// <param name="propertyExpression">The expression, such as <c>x =&gt; x.Name</c>.</param>
        /// <returns>The member's name.</returns>
        public static string GetPropertyName<T>(Expression<Func<T, object>> propertyExpression)
        {
            Expression body = propertyExpression.Body;
            // A value-type member is boxed to object through a Convert.
            if (body.NodeType == ExpressionType.Convert)
            {
                body = ((UnaryExpression)body).Operand;
            }

            return ((MemberExpression)body).Member.Name;
        }
    }
}

namespace Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers
{
    /// <summary>
    /// Wraps a dispatcher.
    /// </summary>
    public interface IDispatcher
    {
        /// <summary>
        /// Gets whether shutdown has started.
        /// </summary>
        bool HasShutdownStarted { get; }

        /// <summary>
        /// Gets whether shutdown has finished.
        /// </summary>
        bool HasShutdownFinished { get; }

        /// <summary>
        /// Gets the dispatcher's thread.
        /// </summary>
        Thread Thread { get; }

        /// <summary>
        /// Runs a delegate synchronously at a priority.
        /// </summary>
        object Invoke(DispatcherPriority priority, Delegate method);

        /// <summary>
        /// Runs a delegate synchronously with arguments.
        /// </summary>
        object Invoke(Delegate method, params object[] args);

        /// <summary>
        /// Runs a delegate asynchronously with arguments.
        /// </summary>
        DispatcherOperation BeginInvoke(Delegate method, params object[] args);

        /// <summary>
        /// Runs a delegate asynchronously at a priority with arguments.
        /// </summary>
        DispatcherOperation BeginInvoke(DispatcherPriority priority, Delegate method, params object[] args);

        /// <summary>
        /// Pushes a dispatcher frame.
        /// </summary>
        void PushFrame(DispatcherFrame dispatcherFrame);
    }
}

namespace Ralsatra.ApplicationFramework.Foundation.Utility.ContextHelp
{
    /// <summary>
    /// Wraps the context help.
    /// </summary>
    public interface IHelpWrapper
    {
    }
}

namespace Ralsatra.ApplicationFramework.Foundation.AuditTrailLogging
{
    /// <summary>
    /// Writes the audit trail.
    /// </summary>
    public interface IAuditTrailLogger
    {
        /// <summary>
        /// Logs a change of a user.
        /// </summary>
        void LogUserChanges(string userId, RalsatraMessage message);

        /// <summary>
        /// Logs a change of a session.
        /// </summary>
        void LogSessionChanges(string userId, RalsatraMessage message);
    }
}
