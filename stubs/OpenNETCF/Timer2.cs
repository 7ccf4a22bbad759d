// OpenNETCF.Timers.Timer2: a working replacement, written for this port from its callers in src/.
// A real timer on System.Threading.Timer; Elapsed is raised on a worker thread every interval
// until Stop is called, and Enabled reads false once Stop has been called.
using System;
using System.Threading;

namespace OpenNETCF.Timers
{
    public delegate void ElapsedEventHandler(object sender, ElapsedEventArgs e);

    public class ElapsedEventArgs : EventArgs
    {
        public ElapsedEventArgs(DateTime signalTime)
        {
            SignalTime = signalTime;
        }

        public DateTime SignalTime { get; private set; }
    }

    public class Timer2
    {
        private readonly int interval;
        private readonly Timer timer;
        private volatile bool enabled;

        public Timer2(int interval)
        {
            this.interval = interval;
            timer = new Timer(Tick, null, Timeout.Infinite, Timeout.Infinite);
        }

        public event ElapsedEventHandler Elapsed;

        public bool Enabled
        {
            get { return enabled; }
        }

        public void Start()
        {
            enabled = true;
            timer.Change(interval, interval);
        }

        public void Stop()
        {
            enabled = false;
            timer.Change(Timeout.Infinite, Timeout.Infinite);
        }

        private void Tick(object state)
        {
            // A tick already queued when Stop was called is dropped.
            if (!enabled)
            {
                return;
            }
            ElapsedEventHandler handler = Elapsed;
            if (handler != null)
            {
                handler(this, new ElapsedEventArgs(DateTime.Now));
            }
        }
    }
}
