/*
 * Runs dispatcher work synchronously on the calling thread. Every BeginInvoke or Invoke executes
 * the delegate at once through DynamicInvoke, priorities are ignored, shutdown is never reported
 * and PushFrame does nothing.
 */
using System;
using System.Windows.Threading;
using Microsoft.Practices.Composite.Presentation.Events;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;

namespace Ralsatra.ApplicationFramework.TestSupport.Mocks
{
    public class DispatcherMock : IDispatcherFacade, IDispatcher
    {
        /// <summary>
        /// Wraps arg in a one-element array, so a null arg reaches the delegate as one null
        /// parameter, not as no arguments.
        /// </summary>
        public void BeginInvoke(Delegate method, object arg)
        {
            method.DynamicInvoke(new object[] { arg });
        }

        /// <summary>
        /// Returns null, not a DispatcherOperation, because the work has already run; callers
        /// cannot wait on or inspect it.
        /// </summary>
        public DispatcherOperation BeginInvoke(Delegate method, params object[] args)
        {
            method.DynamicInvoke(args);

            return null;
        }

        public DispatcherOperation BeginInvoke(DispatcherPriority priority, Delegate method, params object[] args)
        {
            method.DynamicInvoke(args);

            return null;
        }

        public void PushFrame(DispatcherFrame dispatcherFrame)
        {
        }

        public bool HasShutdownFinished => false;

        public bool HasShutdownStarted => false;

        public object Invoke(Delegate method, params object[] args)
        {
            return method.DynamicInvoke(args);
        }

        public object Invoke(DispatcherPriority priority, Delegate method)
        {
            return method.DynamicInvoke(null);
        }

        #region Implementation of IDispatcher

        /// <summary>
        ///     The dispatcher thread.
        /// </summary>
        public System.Threading.Thread Thread => System.Threading.Thread.CurrentThread;

        #endregion
    }
}
