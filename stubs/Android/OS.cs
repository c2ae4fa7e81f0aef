// Stand-in for the Android platform: the UI thread (Looper and its SynchronizationContext), Bundle, Uri and
// DisplayMetrics.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    /// <summary>
    /// This Bundle holds no values, unlike Android's Bundle, which is a key-value store of saved
    /// state.
    /// </summary>
    public class Bundle
    {
    }

    /// <summary>
    /// The UI thread: runs posted work one item at a time. Idle means no queued or running work and no
    /// asynchronous operation (service call) in flight.
    /// </summary>
    public class Looper
    {
        private readonly object Lock = new object();
        private readonly Queue<Action> WorkQueue = new Queue<Action>();
        private readonly Thread UiThread;
        private bool Running;
        private bool Quitting;
        private int OperationCount;

        /// <summary>Called on the UI thread with any exception that posted work throws.</summary>
        public event Action<System.Exception> UnhandledException = delegate { };

        /// <summary>
        /// Constructing a Looper starts a new background thread named UI that runs the loop; on
        /// Android a Looper has no public constructor and is instead prepared on an existing thread
        /// with Looper.Prepare.
        /// </summary>
        public Looper()
        {
            UiThread = new Thread(Loop);
            UiThread.IsBackground = true;
            UiThread.Name = "UI";
            UiThread.Start();
        }

        public bool IsCurrentThread
        {
            get { return Thread.CurrentThread == UiThread; }
        }

        public void Post(Action Work)
        {
            lock (Lock)
            {
                WorkQueue.Enqueue(Work);
                Monitor.PulseAll(Lock);
            }
        }

        internal void OperationStarted()
        {
            lock (Lock)
            {
                OperationCount++;
                Monitor.PulseAll(Lock);
            }
        }

        internal void OperationCompleted()
        {
            lock (Lock)
            {
                OperationCount--;
                Monitor.PulseAll(Lock);
            }
        }

        /// <summary>Waits until the UI thread is idle; false when the time limit passes first.</summary>
        public bool WaitIdle(TimeSpan Timeout)
        {
            DateTime oDeadline = DateTime.UtcNow + Timeout;
            lock (Lock)
            {
                while (WorkQueue.Count > 0 || Running || OperationCount > 0)
                {
                    TimeSpan oRemaining = oDeadline - DateTime.UtcNow;
                    if (oRemaining <= TimeSpan.Zero)
                    {
                        return false;
                    }
                    Monitor.Wait(Lock, oRemaining);
                }
            }
            return true;
        }

        /// <summary>Runs the function on the UI thread and returns its result.</summary>
        public T Invoke<T>(Func<T> Function)
        {
            if (IsCurrentThread)
            {
                return Function();
            }
            T oResult = default(T);
            System.Exception oError = null;
            using (ManualResetEventSlim oDone = new ManualResetEventSlim(false))
            {
                Post(() =>
                {
                    try
                    {
                        oResult = Function();
                    }
                    catch (System.Exception ex)
                    {
                        oError = ex;
                    }
                    oDone.Set();
                });
                oDone.Wait();
            }
            if (oError != null)
            {
                throw oError;
            }
            return oResult;
        }

        public void Quit()
        {
            lock (Lock)
            {
                Quitting = true;
                Monitor.PulseAll(Lock);
            }
            if (!IsCurrentThread)
            {
                UiThread.Join(5000);
            }
        }

        private void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(this));
            while (true)
            {
                Action oWork;
                lock (Lock)
                {
                    Running = false;
                    Monitor.PulseAll(Lock);
                    while (WorkQueue.Count == 0 && !Quitting)
                    {
                        Monitor.Wait(Lock);
                    }
                    if (Quitting)
                    {
                        return;
                    }
                    oWork = WorkQueue.Dequeue();
                    Running = true;
                }
                try
                {
                    oWork();
                }
                catch (System.Exception ex)
                {
                    UnhandledException(ex);
                }
            }
        }
    }

    /// <summary>
    /// Installed on the UI thread: posts completions back to it and counts operations in flight.
    /// </summary>
    internal class LooperSynchronizationContext : SynchronizationContext
    {
        private readonly Looper CurrentLooper;

        public LooperSynchronizationContext(Looper oLooper)
        {
            CurrentLooper = oLooper;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            CurrentLooper.Post(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            CurrentLooper.Invoke<object>(() => { d(state); return null; });
        }

        public override void OperationStarted()
        {
            CurrentLooper.OperationStarted();
        }

        public override void OperationCompleted()
        {
            CurrentLooper.OperationCompleted();
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }
    }
}

namespace Android.Net
{
    public class Uri
    {
        private readonly string Text;

        private Uri(string Text)
        {
            this.Text = Text;
        }

        /// <summary>
        /// Gives an empty string when the text has no colon, and lowercases the scheme, unlike
        /// Android, where the scheme is null for a URI without one and keeps its case.
        /// </summary>
        public string Scheme
        {
            get
            {
                int i = Text.IndexOf(':');
                return i < 0 ? string.Empty : Text.Substring(0, i).ToLowerInvariant();
            }
        }

        public static Uri Parse(string UriString)
        {
            return new Uri(UriString);
        }

        public override string ToString()
        {
            return Text;
        }
    }
}

namespace Android.Util
{
    public class DisplayMetrics
    {
    }
}
