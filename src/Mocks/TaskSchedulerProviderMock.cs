using System.Threading.Tasks;
using Ralsatra.ApplicationFramework.Foundation.Utility;

namespace Ralsatra.ApplicationFramework.TestSupport.Mocks
{
    /// <summary>
    /// Mock class for the <see cref="ITaskSchedulerProvider"/> interface
    /// </summary>
    public class TaskSchedulerProviderMock : ITaskSchedulerProvider
    {
        /// <summary>
        /// Creates a <see cref="TaskScheduler" /> object initialized with the synchonization context should a custom one be required in the future.
        /// This always returns the <see cref="TaskScheduler.Current" /> scheduler.
        /// </summary>
        /// <returns>The <see cref="TaskScheduler.Current" /> scheduler.</returns>
        public TaskScheduler GetFromCurrentSynchronizationContext()
        {
            // The scheduler of the task now running, or TaskScheduler.Default when none is
            // running; no synchronization context is captured.
            return TaskScheduler.Current;
        }
    }
}
