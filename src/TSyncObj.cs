/*
 * Keeps the latest data buffer and a pending-request count behind one lock, with a one-shot
 * one-second timer that setData starts and readIsBlocked reports on.
 */
using System.Timers;

namespace IOLUserTool
{
    public class TSyncObj
    {
        private object lockSync;
        private uint _requests;
        private byte[] _nextdata;
        private Timer timeout;
        public uint Requests
        {
            get
            {
                lock (lockSync)
                {
                    return _requests;
                }
            }
            set
            {
                lock (lockSync)
                {
                    _requests = value;
                }
            }
        }
        public bool readIsBlocked()
        {
            lock (lockSync)
            {
                return timeout.Enabled;
            }
        }
        public TSyncObj()
        {
            lockSync = new object();
            timeout = new Timer(1000);
            // One-shot: after 1000 ms the timer disables itself, so readIsBlocked turns false.
            timeout.AutoReset = false;
            _requests = 0;
        }
        public byte[] getData()
        {
            lock (lockSync)
            {
                // Only the latest buffer is returned, because setData overwrites rather than
                // queues.
                _requests--;
                return _nextdata;
            }
        }

        public void setData(byte[] daten)
        {
            lock (lockSync)
            {
                _nextdata = daten;
                _requests++;
                // Starts the window during which readIsBlocked returns true.
                timeout.Start();
            }
        }
    }
}
