/*
 * Stands in for an audit trail logger: both methods print the message text with its id to the
 * console and ignore userId, so nothing is stored.
 */
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Foundation.AuditTrailLogging;

namespace Ralsatra.ApplicationFramework.TestSupport.Mocks
{
    public class AuditTrailLoggerMock : IAuditTrailLogger
    {
        public void LogUserChanges(string userId, RalsatraMessage message)
        {
            System.Console.WriteLine(message.ToStringWithId());
        }

        public void LogSessionChanges(string userId, RalsatraMessage message)
        {
            System.Console.WriteLine(message.ToStringWithId());
        }
    }
}
