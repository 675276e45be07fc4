using System;
using System.Threading;

namespace RaldatroKit.Threading
{
    /// <summary>
    /// A named background thread that, after a first delay, runs its work again and again with
    /// a pause between runs, until the process ends.
    /// </summary>
    public class Threads
    {
        private readonly Action work;
        private readonly int delay;
        private readonly int interval;
        private readonly Thread thread;

        /// <param name="work">the work of one run</param>
        /// <param name="delay">milliseconds before the first run</param>
        /// <param name="interval">milliseconds between runs</param>
        /// <param name="name">the thread's name</param>
        public Threads(Action work, int delay, int interval, string name)
        {
            this.work = work;
            this.delay = delay;
            this.interval = interval;
            thread = new Thread(Run) { IsBackground = true, Name = name };
        }

        public void Start()
        {
            thread.Start();
        }

        private void Run()
        {
            Thread.Sleep(delay);
            while (true)
            {
                try
                {
                    work();
                }
                catch (Exception ex)
                {
                    LogAppender.LogAppender.WEBError(thread.Name + ": " + ex);
                }
                Thread.Sleep(interval);
            }
        }
    }
}
