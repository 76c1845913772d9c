namespace Ralsatra.ApplicationFramework.TestSupport.Mocks
{
    using System;
    using System.Text;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Threading;

    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// This class is a worker class to Dispatcher to do marshalling and 
    /// synchronization with the UI thread.
    /// </summary>
    public sealed partial class RalsatraDispatcherThreadingMock : IDispatcher, IDisposable
    {
        private Thread dispatcherThread;
        private Dispatcher dispatcher;
        private EventWaitHandle initialized;
        private List<string> _exceptions;
        private bool disposed;

        /// <summary>
        /// A delegate that takes no arguments and returns nothing.
        /// </summary>
        private delegate void NoArgDelegate();

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraDispatcherThreadingMock"/> class.
        /// </summary>
        public RalsatraDispatcherThreadingMock()
        {
            _exceptions = new List<string>();
            // Manual reset, so once set the handle stays signalled, however late WaitOne is
            // reached.
            initialized = new EventWaitHandle(false, EventResetMode.ManualReset);
            dispatcherThread = new Thread(this.DispatcherLoop);
            // WPF objects created through this dispatcher need a single-threaded apartment. This
            // must be set before Start.
            dispatcherThread.SetApartmentState(ApartmentState.STA);
            dispatcherThread.Name = "Background process dispatcher test thread";
            dispatcherThread.Start();

            // Blocks until SetInitialized runs on the dispatcher thread. That only happens once
            // Dispatcher.Run is pumping the queue, so the dispatcher field is set and work can be
            // marshalled when the constructor returns.
            initialized.WaitOne();
            Assert.IsNotNull(this.dispatcher);
        }

        /// <summary>
        /// Gets the <see cref="DispatcherInstance"/>
        ///  of the dispatcher for internal use.
        /// </summary>
        /// <value>The dispatcher instance.</value>
        public Dispatcher DispatcherInstance
        {
            get { return dispatcher; }
        }

        #region IDispatcher Members

        /// <summary>
        /// Gets a value indicating whether this dispatcher has begun shutting down
        /// </summary>
        /// <value>
        ///   <c>true</c> if this dispatcher has shutdown started; otherwise,
        ///   <c>false</c>.
        /// </value>
        public bool HasShutdownStarted
        {
            // Always false, even after Shutdown has run.
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether this dispatcher has finished shutting down
        /// </summary>
        /// <value>
        ///   <c>true</c> if this dispatcher has shutdown finished; otherwise,
        ///   <c>false</c>.
        /// </value>
        public bool HasShutdownFinished
        {
            get { return false; }
        }

        /// <summary>
        /// Executes the specified delegate synchronously with the specified arguments, on the thread that the Dispatcher was created on.
        /// </summary>
        /// <param name="priority">The priority of the event to handle</param>
        /// <param name="method">A delegate to a method that takes one parameter</param>
        /// <returns></returns>
        public object Invoke(
            DispatcherPriority priority,
            Delegate method)
        {
            return dispatcher.Invoke(priority, method);
        }

        /// <summary>
        /// Executes the specified delegate asynchronously with the specified arguments, on the thread that the Dispatcher was created on.
        /// </summary>
        /// <param name="method">A delegate to a method that takes no parameters.</param>
        /// <param name="args">The arguments to pass to the method.</param>
        /// <returns></returns>
        public DispatcherOperation BeginInvoke(
            Delegate method,
            params object[] args)
        {
            return dispatcher.BeginInvoke(method, args);
        }

        /// <summary>
        /// Executes the specified delegate asynchronously with the specified arguments,
        /// at the specified priority, on the thread the Dispatcher is associated with.
        /// </summary>
        /// <remarks>If the thread has still not finished processing dispatched work after the specified
        /// timeout period has elapsed, you can choose to abort processing and continue on with your own
        /// code, or block indefinitely by specifying <see cref="System.Threading.Timeout.InfiniteTimeSpan"/>,
        /// or -1 milliseconds. The presence of a timeout parameter specifies whether the Invoke posts an
        /// event message or sends a window message. If a  timeout parameter is given, the method first
        /// attempts to post an event. If the event is not processed within the timeout period, your thread
        /// continues with dispatching or processing messages. If an Invoke methods have a time approve for
        /// processing, you can choose be abort. If an Invoke method has no timeout parameter or has a
        /// default TimeSpan, your thread will block indefinitely until the invoked delegate method has
        /// executed. If you post lengthy delegates with this method, your window might become
        /// unresponsive.</remarks>
        /// <param name="priority">The priority, relative to the other pending operations in the Dispatcher
        /// event queue, the specified method is invoked.</param>
        /// <param name="method">A delegate to a method that takes parameters, which is pushed onto the
        /// Dispatcher event queue.</param>
        /// <param name="args">An array of objects to pass as arguments to the method.</param>
        /// <returns>A DispatcherOperation object.</returns>
        public DispatcherOperation BeginInvoke(
            DispatcherPriority priority,
            Delegate method,
            params object[] args)
        {
            // The WPF overload takes the delegate before the priority, hence the reordered
            // arguments.
            return dispatcher.BeginInvoke(method, priority, args);
        }

        /// <summary>
        /// Pushes a dispatcher frame onto the dispatchers.
        /// </summary>
        /// <remarks>
        /// We do not want to return right away so we fake the return.
        /// Dispatcher just will not run in this environment.
        /// </remarks>
        /// <param name="dispatcherFrame">The dispatcher frame.</param>
        public void PushFrame(DispatcherFrame dispatcherFrame)
        {
            // Do not call real PushFrame because we are not running in UI thread
        }

        /// <summary>
        /// Executes the specified delegate synchronously with the specified arguments,
        /// on the thread that the Dispatcher was created on.
        /// </summary>
        /// <param name="method">A delegate to a method that takes one parameter</param>
        /// <param name="args">The arguments.</param>
        /// <returns>An object </returns>
        public object Invoke(
            Delegate method,
            params object[] args)
        {
            return dispatcher.Invoke(method, args);
        }

        /// <summary>
        /// Returns the thread on which the Dispatcher was instantiated.
        /// </summary>
        public Thread Thread
        {
            get
            {
                return dispatcher.Thread;
            }
        }

        #endregion IDispatcher Members

        /// <summary>
        /// This dispatcher.
        /// </summary>
        private void DispatcherLoop()
        {
            NoArgDelegate loadDelegate = new NoArgDelegate(this.SetInitialized);
            dispatcher = Dispatcher.CurrentDispatcher;
            // Attached before Run, so even a failure in the first queued item is captured rather
            // than escaping the thread.
            dispatcher.UnhandledException += this.DispatcherUnhandledException;
            // Queued rather than called directly, so the signal comes from inside the running loop
            // and not before it starts.
            dispatcher.BeginInvoke(loadDelegate);
            // Blocks this thread until a shutdown is processed.
            Dispatcher.Run();
        }

        /// <summary>
        /// Dispatchers the unhandled exception.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Threading.DispatcherUnhandledExceptionEventArgs"/> instance containing the event data.</param>
        private void DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // if you do not mark e.Handled as true, then it will go on to pop up
            // an error box and wreck everything
            e.Handled = true;
            // Kept as text for a later CheckUnhandledExceptions. The list is never cleared, so
            // every later check fails again for the same errors.
            _exceptions.Add(e.Exception.ToString());
        }

        /// <summary>
        /// Checks for unhandled exceptions.
        /// </summary>
        public void CheckUnhandledExceptions()
        {
            // With no recorded errors this returns without asserting.
            if (_exceptions.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (string s in _exceptions)
                {
                    // The separator goes between entries only. Two errors give the first text, a
                    // blank line, the dashes, a blank line, then the second text.
                    if (sb.Length > 0)
                    {
                        sb.AppendLine();
                        sb.AppendLine("-----------------------");
                        sb.AppendLine();
                    }
                    sb.AppendLine(s);
                }
                Assert.Fail(sb.ToString());
            }
        }

        /// <summary>
        /// Sets the initialized.
        /// </summary>
        private void SetInitialized()
        {
            this.initialized.Set();
        }

        /// <summary>
        /// Shutdowns this dispatcher process.
        /// </summary>
        public void Shutdown()
        {
            // cleanly shutdown the dispatcher queue
            if ((dispatcherThread != null) && (dispatcher != null))
            {
                // Queued at Normal priority, so work already queued at Normal or higher runs
                // before the loop exits.
                dispatcher.BeginInvokeShutdown(DispatcherPriority.Normal);
                // Waits for Dispatcher.Run to return. Calling Shutdown from the dispatcher thread
                // itself would wait on its own thread forever.
                dispatcherThread.Join();
                // Cleared so a second Shutdown does nothing. After this, DispatcherInstance
                // returns null, and Invoke, BeginInvoke and Thread cannot be used.
                dispatcher = null;
                dispatcherThread = null;
            }

            // cleanup our event wait handle
            if (initialized != null)
            {
                initialized.Close();
                // Nulled so a later Shutdown or Dispose does not close the handle again.
                initialized = null;
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        public void Dispose()
        {
            // Dispose shuts the dispatcher down, which ends its thread, and closes the wait
            // handle.
            if (!disposed)
            {
                this.Shutdown();

                disposed = true;
                GC.SuppressFinalize(this);
            }
        }
    }
}
