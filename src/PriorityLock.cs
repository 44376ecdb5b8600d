using System.Collections.Generic;
using System.Threading;

namespace IOLUserTool
{
    /// <summary>
    /// Serializes the calls to one master. Lock blocks until the lock is free; among the callers
    /// waiting, the highest priority gets it first. Unlock of a lock that is not held does nothing.
    /// </summary>
    public class PriorityLock
    {
        private readonly object sync = new object();
        private readonly List<int> waiting = new List<int>();
        private bool taken;

        public void Lock(int priority)
        {
            lock (sync)
            {
                waiting.Add(priority);
                while (taken || waiting.Exists(p => p > priority))
                    Monitor.Wait(sync);
                waiting.Remove(priority);
                taken = true;
            }
        }

        public void Unlock()
        {
            lock (sync)
            {
                if (!taken)
                    return;
                taken = false;
                Monitor.PulseAll(sync);
            }
        }
    }
}
