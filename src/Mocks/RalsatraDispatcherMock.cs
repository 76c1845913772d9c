/*
 * Runs dispatcher work synchronously on the calling thread, but calls the callback given at
 * construction before each Invoke or BeginInvoke delegate, so a test can count or react to
 * dispatches. Shutdown is never reported and PushFrame does nothing.
 */
using System;
using System.Windows.Threading;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;

namespace Ralsatra.ApplicationFramework.TestSupport.Mocks
{
    public class RalsatraDispatcherMock : IDispatcher
    {
        #region Fields

        /// <summary>
        /// With a null callback, every dispatch throws NullReferenceException before its delegate
        /// runs.
        /// </summary>
        private readonly Action callback;

        #endregion

        #region Constructors

        public RalsatraDispatcherMock(Action callback)
        {
            this.callback = callback;
        }

        #endregion

        #region Implementation of IDispatcher

        public bool HasShutdownStarted => false;

        public bool HasShutdownFinished => false;

        public object Invoke(DispatcherPriority priority, Delegate method)
        {
            callback();
            return method.DynamicInvoke();
        }

        public DispatcherOperation BeginInvoke(Delegate method, params object[] args)
        {
            // The callback runs before the delegate, so it has already fired if the delegate
            // throws; null is returned because nothing is queued.
            callback();
            method.DynamicInvoke(args);

            return null;
        }

        public DispatcherOperation BeginInvoke(DispatcherPriority priority, Delegate method, params object[] args)
        {
            callback();
            method.DynamicInvoke(args);

            return null;
        }

        public void PushFrame(DispatcherFrame dispatcherFrame)
        {
        }

        public object Invoke(Delegate method, params object[] args)
        {
            callback();
            return method.DynamicInvoke(args);
        }

        /// <summary>
        ///     The dispatcher thread.
        /// </summary>
        public System.Threading.Thread Thread => System.Threading.Thread.CurrentThread;

        #endregion
    }
}
