using System;
using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Internationalization;
using static Ralsatra.ApplicationFramework.TestSupport.Resources.Strings;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Ralsatra.ApplicationFramework.TestSupport.Utility
{
    /// <summary>
    /// A Logger that writes into the console window (mostly for internal supportive purposes like spikes et.al.)
    /// </summary>
    public class ConsoleLogger : IRalsatraLoggerFacade
    {
        /// <summary>
        /// Holds all messages that have been logged.
        /// </summary>
        private readonly ObservableCollection<string> logMessages;

        /// <summary>
        /// Gets the log messages.
        /// </summary>
        public ObservableCollection<string> LogMessages { get { return this.logMessages; } }

        /// <summary>
        /// Returns true if given log category/level is allowed to log by current logger facade versus configured log category/level.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <param name="category">The category.</param>
        /// <returns>Always <c>true</c>.</returns>
        public bool IsLogEnabled(RalsatraLogLevel level, RalsatraLogCategory category)
        {
            // Every level and category reports as enabled, but Log still drops Trace messages.
            return true;
        }

        /// <summary>
        /// Writes the exception into the log.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <param name="ex">The ex.</param>
        [SuppressMessage("Microsoft.Globalization", "CA1303", Justification = "JD: The fixed format rules are acceptable here. They are not meant for localization.")]
        public void Log(RalsatraLogCategory category, Exception ex)
        {
            // Only the exception's Message is kept; the stack trace and inner exceptions are lost.
            // The entry is logged at Fatal level.
            this.Log(RalsatraLogLevel.Fatal, category, new RalsatraMessage(MessageKeys.LogMessage_ExceptionFormat, ex.Message));
        }

        /// <summary>
        /// Writes the log.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <param name="category">The category.</param>
        /// <param name="messageWrapper">The message wrapper.</param>
        [SuppressMessage("Microsoft.Globalization", "CA1303", Justification = "JD: The fixed format rules are acceptable here. They are not meant for localization.")]
        public void Log(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase messageWrapper)
        {
            // Trace entries are neither collected nor written, even though IsLogEnabled reports
            // them as enabled.
            if (level != RalsatraLogLevel.Trace)
            {
                // The collected entry carries level and category, for example "Error:
                // General-text", but the console line below shows only the message text.
                this.logMessages.Add(
                    StringFormatter.Format(
                        CultureInfo.InvariantCulture,
                        "{0}: {1}-{2}",
                        level,
                        category,
                        messageWrapper.ToString(CultureInfo.InvariantCulture)));

                Console.WriteLine(messageWrapper.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsoleLogger"/> class.
        /// </summary>
        public ConsoleLogger()
        {
            // The collection is created once and LogMessages exposes that same instance, so tests
            // can observe or clear it.
            this.logMessages = new ObservableCollection<string>();
        }
    }
}
