/*
 * Wraps one port of a USB IO-Link master object so that several callers can run port operations
 * without overlapping. Apart from DeactivateAsync, each public operation follows one pattern. It
 * returns a failure value at once if the instance is terminated. Otherwise it runs the master call
 * on a thread-pool task: it increments the per-instance and class-wide counters, takes lockMaster,
 * rechecks terminate and the master reference, calls the port, then unlocks and decrements in
 * finally. A missing master is signalled inside with IOException and mapped to the method's
 * failure value. DeactivateAsync sets terminate under the lock, which stops every later operation
 * from touching the port, then waits briefly for pending callers to leave.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using log4net;
using TMGIOLUSBIF20_DOTNET.clsTMGIOLUSBIF20;

namespace IOLUserTool
{
    public class TIolCom
    {
        /// <summary>
        /// Logger is named after the declaring type found by reflection, so log lines from every
        /// instance share that name.
        /// </summary>
        protected static readonly ILog _log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Master that owns the port; it may be null, in which case each operation takes its
        /// failure path instead of calling the port.
        /// </summary>
        private readonly clsUSBIOLMaster IOLM;
        /// <summary>
        /// Class wide locks count
        /// </summary>
        private static int classportlocks = 0;

        /// <summary>
        /// Port specific lock count
        /// </summary>
        private int                     localportlocks;
        /// <summary>
        /// Lock taken around every port call; the constructor can hand one instance to several
        /// TIolCom objects, so calls on different ports can be serialised too.
        /// </summary>
        public PriorityLock             lockMaster;
        /// <summary>
        /// Index into IOLM.Port; it is not range-checked here.
        /// </summary>
        private int port;
        /// <summary>
        /// Set only by DeactivateAsync and never cleared, so deactivation is permanent for the
        /// instance; operations read it both before and after acquiring the lock.
        /// </summary>
        private bool terminate;

        public override string ToString()
        {
            // A null master leaves an empty name between the two spaces, because the
            // null-conditional result concatenates as empty.
            return base.ToString() + " " + IOLM?.Name + " " + port.ToString();
        }
        /// <summary>
        /// Return IOLM name and port
        /// </summary>
        public string ToComId()
        {
            // The trailing space lets the result serve directly as a prefix in log messages, as
            // DeactivateAsync uses it.
            return IOLM?.Name + ":" + port.ToString() + " ";
        }

        /// <summary>
        /// Actual operation mode of the port
        /// </summary>
        public eMode ActualMode
        {
            get
            {
                // Read without taking lockMaster and without checking terminate; with no master
                // the result is the enum value 0.
                if (IOLM != null)
                    return IOLM.Port[port].Mode.ActualMode;
                return 0;
            }
        }

        /// <summary>
        /// Actual device state of the port
        /// </summary>
        public eDeviceState DeviceState
        {
            get
            {
                // Same rules as ActualMode: no lock, no terminate check, and 0 when there is no
                // master.
                if (IOLM != null)
                    return IOLM.Port[port].Mode.DeviceState.DeviceState;
                return 0;
            }
        }

        /// <param name="master"></param>
        /// <param name="myport"></param>
        /// <param name="mylock"></param>
        public TIolCom(clsUSBIOLMaster master, int myport, ref PriorityLock mylock)
        {
            // Starts the per-instance count of in-flight operations at zero.
            Interlocked.Exchange(ref localportlocks, 0);
            // A null lock is replaced by a new one and written back through ref, so passing the
            // same variable to the next constructor call shares that lock; a non-null lock is used
            // as given.
            if(mylock==null)
            {
                lockMaster = new PriorityLock();
                mylock = lockMaster;
            }
            else
            {
                lockMaster = mylock;
            }
            terminate = false;
            IOLM = master;
            port = myport;
        }

        /// <summary>
        /// Reset IO-Link Port
        /// </summary>
        /// <returns>true=Ok, false=fail</returns>
        public async Task<bool> DeactivateAsync()
        {
            bool ret = false;
            // A second call after deactivation reports success without touching the port.
            if (terminate)
            {
                return true;
            }
            // Unlike the other operations, this method runs synchronously on the calling thread,
            // including the wait loop below, so the returned task is already complete when it
            // returns.
            try
            {
                try
                {
                    // Counting this call before locking keeps localportlocks above zero for as
                    // long as it waits for or holds the lock.
                    Interlocked.Increment(ref localportlocks);
                    Interlocked.Increment(ref classportlocks);
                    // Passes 10 to Lock, more than the 5, 2 or 1 that the other operations pass.
                    lockMaster.Lock(10);
                    // Set while holding the lock, so any operation that acquires the lock
                    // afterwards sees it and skips its port call.
                    terminate = true;
                    // With no master, IOException is thrown after terminate was already set; the
                    // outer catch turns it into false, and the instance stays terminated.
                    if (!ReferenceEquals(IOLM, null))
                    {
                        // A port whose configured mode is None is not deactivated, and the method
                        // reports false.
                        if (IOLM.Port[port].Configuration.ConfiguredMode != eConfiguredMode.None)
                            ret = IOLM.Port[port].Configuration.Deactivate() == eError.OK;
                        else
                            ret = false;
                    }
                    else
                        throw (new System.IO.IOException("IO"));
                }
                finally
                {
                    // Runs on success and on exception, so both counters return to their earlier
                    // values.
                    lockMaster.Unlock();
                    Interlocked.Decrement(ref classportlocks);
                    Interlocked.Decrement(ref localportlocks);
                }
                // wait until all other lock tasks are released.
                int count = 100;
                // Polls up to 100 times at 10 ms, about one second, for other in-flight operations
                // of this instance to leave. Each of them rechecks terminate after locking and
                // skips its port call. Example: two queued reads leave localportlocks at 2; as
                // each unlocks, it drops to 0 and the loop ends early.
                while ((count-- > 0) && (localportlocks != 0))
                    System.Threading.Thread.Sleep(10);
                // A timeout is only logged; ret is still returned.
                if (localportlocks != 0)
                {
                    _log.Error("- " + ToComId() + " Deactivation: Some Locks not terminated!");
                }
                return ret;
            }
            catch (System.IO.IOException)
            {
                // Reached only through the missing-master throw above.
                return false;
            }
        }

        /// <summary>
        /// Configure port to IO-Link Mode
        /// </summary>
        /// <returns>true=Ok, false=Not Ok</returns>
        public async Task<bool> ToOperateAsync()
        {
            bool ret = false;
            // A terminated instance returns false without queuing any work.
            if (terminate)
            {
                return ret;
            }
            try
            {
                // Task.Run moves the blocking master calls onto the thread pool;
                // ConfigureAwait(false) means the rest of this method does not resume on the
                // caller's synchronization context.
                ret = await Task.Run(() =>
                {
                    bool rett = false;
                    try
                    {
                        Interlocked.Increment(ref localportlocks);
                        Interlocked.Increment(ref classportlocks);
                        lockMaster.Lock(5);
                        // Rechecked after locking because DeactivateAsync may have set terminate
                        // while this call waited; in that case rett stays false.
                        if (!terminate)
                        {
                            if (IOLM != null)
                            {
                                // The configuration is cleared, set to IOL mode and then written
                                // with IOL_SetPortConfig; success means that call returned
                                // eError.OK.
                                IOLM.Port[port].Configuration.Clear();
                                IOLM.Port[port].Configuration.ConfiguredMode = eConfiguredMode.IOL;
                                rett = IOLM.Port[port].Configuration.IOL_SetPortConfig() == eError.OK;
                            }
                            else
                                throw (new System.IO.IOException("IO"));
                        }
                    }
                    finally
                    {
                        lockMaster.Unlock();
                        Interlocked.Decrement(ref classportlocks);
                        Interlocked.Decrement(ref localportlocks);
                    }
                    return rett;
                }).ConfigureAwait(false);
            }
            catch (System.IO.IOException)
            {
                // The IOException from the missing-master check ends here as false.
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Configure port to SIO Mode
        /// </summary>
        /// <returns>true=Ok, false=Not Ok</returns>
        public async Task<bool> ToSIOAsync()
        {
            bool ret = false;
            // Same early return as ToOperateAsync.
            if (terminate)
            {
                return ret;
            }

            try
            {
                ret = await Task.Run(() =>
                {
                    bool rett = false;
                    try
                    {
                        Interlocked.Increment(ref localportlocks);
                        Interlocked.Increment(ref classportlocks);
                        lockMaster.Lock(5);
                        if (!terminate)
                        {
                            if (IOLM != null)
                            {
                                // Same sequence as ToOperateAsync, but with the configured mode
                                // SIO.
                                IOLM.Port[port].Configuration.Clear();
                                IOLM.Port[port].Configuration.ConfiguredMode = eConfiguredMode.SIO;
                                rett = IOLM.Port[port].Configuration.IOL_SetPortConfig() == eError.OK;
                            }
                            else
                                throw (new System.IO.IOException("IO"));
                        }
                    }
                    finally
                    {
                        lockMaster.Unlock();
                        Interlocked.Decrement(ref classportlocks);
                        Interlocked.Decrement(ref localportlocks);
                    }
                    return rett;
                }).ConfigureAwait(false);
            }
            catch (System.IO.IOException)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Send fallback command to switch the port to SIO Mode
        /// </summary>
        /// <returns>true=Ok, false=Not Ok</returns>
        public async Task<bool> FallbackPortAsync()
        {
            bool ret = false;
            if (terminate)
            {
                return ret;
            }

            try
            {
                ret = await Task.Run(() =>
                {
                    bool rett = false;
                    try
                    {
                        Interlocked.Increment(ref localportlocks);
                        Interlocked.Increment(ref classportlocks);
                        lockMaster.Lock(5);
                        if (!terminate)
                        {
                            if (IOLM != null)
                            {
                                // Sends the PortSIO command to the port rather than rewriting its
                                // configuration as ToSIOAsync does; success means eError.OK.
                                rett = IOLM.Port[port].IOL_SetCommand(eCommand.PortSIO) == eError.OK;
                            }
                            else
                                throw (new System.IO.IOException("IO"));
                        }
                    }
                    finally
                    {
                        lockMaster.Unlock();
                        Interlocked.Decrement(ref classportlocks);
                        Interlocked.Decrement(ref localportlocks);
                    }
                    return rett;
                }).ConfigureAwait(false);
            }
            catch (System.IO.IOException)
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        ///  getting operation mode and device state
        /// </summary>
        /// <returns>error code or -1 for io error</returns>
        public async Task<eError>   GetIOLinkGetModeAsync(bool onlystate)
        {
            // -1 marks a terminated instance or a missing master. -2 marks terminate having been
            // set while waiting for the lock. Neither value comes from IOL_GetMode here.
            eError ret = unchecked((eError)(-1));
            if (terminate)
            {
                return ret;
            }

            try
            {
                return await Task.Run(() =>
                {
                    eError rett = unchecked((eError)(-2));
                    try
                    {
                        Interlocked.Increment(ref localportlocks);
                        Interlocked.Increment(ref classportlocks);
                        lockMaster.Lock(1);
                        if (!terminate)
                        {
                            // onlystate is passed straight to IOL_GetMode; the ActualMode and
                            // DeviceState properties read the same Mode object.
                            if (IOLM != null)
                                rett = IOLM.Port[port].Mode.IOL_GetMode(onlystate);
                            else
                                throw (new System.IO.IOException("IO"));
                        }
                    }
                    finally
                    {
                        lockMaster.Unlock();
                        Interlocked.Decrement(ref classportlocks);
                        Interlocked.Decrement(ref localportlocks);
                    }
                    return rett;
                }).ConfigureAwait(false);
            }
            catch (System.IO.IOException)
            {
                return ret;
            }
        }

        /// <summary>
        /// getting vendor ID
        /// </summary>
        /// <returns>vendor ID or 0 for io error</returns>
        public async Task<int>  GetIOLinkVendorIDAsync()
        {
            // 0 stands for a terminated instance, a missing master, or terminate set while
            // waiting, so a real vendor ID of 0 cannot be told apart from failure.
            int ret = 0;
            if (terminate)
            {
                return ret;
            }

            try
            {
                return await Task.Run(() =>
                {
                    int rett = 0;
                    try
                    {
                        Interlocked.Increment(ref localportlocks);
                        Interlocked.Increment(ref classportlocks);
                        lockMaster.Lock(1);
                        if (!terminate)
                        {
                            if (IOLM != null)
                                rett = IOLM.Port[port].Mode.DirectParameterPage1.VendorId();
                            else
                                throw (new System.IO.IOException("IO"));
                        }
                    }
                    finally
                    {
                        lockMaster.Unlock();
                        Interlocked.Decrement(ref classportlocks);
                        Interlocked.Decrement(ref localportlocks);
                    }
                    return rett;
                }).ConfigureAwait(false);
            }
            catch (System.IO.IOException)
            {
                return 0;
            }
        }

        /// <summary>
        /// getting device ID
        /// </summary>
        /// <returns>device ID or 0 for io error</returns>
        public async Task<int>    GetIOLinkDeviceIDAsync()
        {
            // Same 0 rule as GetIOLinkVendorIDAsync.
            int ret = 0;
            if (terminate)
            {
                return ret;
            }
            try
            {
                return await Task.Run(() =>
                {
                    int rett = 0;
                    try
                    {
                        Interlocked.Increment(ref localportlocks);
                        Interlocked.Increment(ref classportlocks);
                        lockMaster.Lock(1);
                        if (!terminate)
                        {
                            if (IOLM != null)
                                rett = IOLM.Port[port].Mode.DirectParameterPage1.DeviceId();
                            else
                                throw (new System.IO.IOException("IO"));
                        }
                    }
                    finally
                    {
                        lockMaster.Unlock();
                        Interlocked.Decrement(ref classportlocks);
                        Interlocked.Decrement(ref localportlocks);
                    }
                    return rett;
                }).ConfigureAwait(false);
            }
            catch (System.IO.IOException)
            {
                return 0;
            }
        }

        /// <summary>
        /// getting process data input length from IO-Link device
        /// </summary>
        /// <returns>input length or 0 for io error</returns>
        public async Task<int>  GetIOLinkPDInLengthAsync()
        {
            // Same 0 rule as GetIOLinkVendorIDAsync; here a real length of 0 also looks like
            // failure.
            int ret = 0;
            if (terminate)
            {
                return ret;
            }
            try
            {
                return await Task.Run(() =>
                {
                    int rett = 0;
                    try
                    {
                        Interlocked.Increment(ref localportlocks);
                        Interlocked.Increment(ref classportlocks);
                        lockMaster.Lock(1);
                        if (!terminate)
                        {
                            if (IOLM != null)
                                rett = IOLM.Port[port].Mode.DirectParameterPage1.PDInLength();
                            else
                                throw (new System.IO.IOException("IO"));
                        }
                    }
                    finally
                    {
                        lockMaster.Unlock();
                        Interlocked.Decrement(ref classportlocks);
                        Interlocked.Decrement(ref localportlocks);
                    }
                    return rett;
                }).ConfigureAwait(false);
            }
            catch (System.IO.IOException)
            {
                return 0;
            }
        }

        /// <summary>
        /// getting inputs from IO-Link device
        /// </summary>
        /// <returns>error code or -1 for io error, time, input data and device state</returns>
        public async Task<(eError Status,DateTime InTime,byte[] In,clsDeviceState Stat)> GetIOLinkInputsAsync()
        {
            // On termination or a missing master, Status is -1 and In and Stat are null.
            eError ret = unchecked((eError)(-1));
            byte[] In = null;
            clsDeviceState Stat = null;
            if (terminate)
            {
                return (ret,DateTime.Now,In,Stat);
            }
            try
            {
                (DateTime InTime,eError Status) = await Task.Run(() =>
                {
                    // If terminate was set while waiting, -2 is returned with In and Stat still
                    // null.
                    eError rett = unchecked((eError)(-2));
                    DateTime time;
                    try
                    {
                        Interlocked.Increment(ref localportlocks);
                        Interlocked.Increment(ref classportlocks);
                        lockMaster.Lock(2);
                        // The timestamp is taken right after the lock is acquired and before the
                        // read, so time spent queued behind other callers is not included.
                        time = DateTime.Now;

                        if (!terminate)
                        {
                            if (IOLM != null)
                            {
                                // The status from IOL_ReadInputs is kept, and the buffer is copied
                                // even if that status is not OK.
                                rett = IOLM.Port[port].IOL_ReadInputs();
                                // Copies Inputs.Length bytes into a new array for the caller. In
                                // and Stat are captured locals written inside the lambda and read
                                // after the await. Example: Length 4 gives a 4-byte array holding
                                // Data[0..3].
                                In = new byte[IOLM.Port[port].Inputs.Length];
                                Array.Copy(IOLM.Port[port].Inputs.Data, 0, In, 0, IOLM.Port[port].Inputs.Length);
                                // Stat holds the object returned by the port's DeviceState
                                // property; no copy is made here.
                                Stat = IOLM.Port[port].DeviceState;
                            }
                            else
                                throw (new System.IO.IOException("IO"));
                        }
                    }
                    finally
                    {
                        lockMaster.Unlock();
                        Interlocked.Decrement(ref classportlocks);
                        Interlocked.Decrement(ref localportlocks);
                    }
                    return (time,rett);

                }).ConfigureAwait(false);
                // InTime and Status come from the task; In and Stat were filled through the
                // closure.
                return (Status,InTime,In,Stat);
            }
            catch (System.IO.IOException)
            {
                return (ret, DateTime.Now, In, Stat);
            }
        }

        /// <summary>
        /// read request with index and subindex
        /// </summary>
        /// <param name="Index">Index value</param>
        /// <param name="Subindex">Subindex index</param>
        /// <returns>error number or -1 for io error, read data and state</returns>
        public async Task<(eError Status,byte[] data,int Stat)> IOLinkReadReqAsync(int Index, int Subindex)
        {
            // data and Stat are captured by the lambda and passed by ref, so the values
            // IOL_ReadReq writes are the ones returned.
            eError ret = unchecked((eError)(-1));
            byte[] data = null;
            int Stat = 0;
            if (terminate)
            {
                return (ret, data, Stat);
            }
            try
            {
                ret = await Task.Run(() =>
                {
                    eError rett = unchecked((eError)(-2));
                    try
                    {
                        Interlocked.Increment(ref localportlocks);
                        Interlocked.Increment(ref classportlocks);

                        lockMaster.Lock(1);
                        if (!terminate)
                        {
                            if (IOLM != null)
                            {
                                try
                                {
                                    // An SEHException from the master call is converted to
                                    // IOException, so it ends in the outer catch with Status -1
                                    // and Stat -1.
                                    rett = IOLM.Port[port].IOL_ReadReq(Index, Subindex, ref data, ref Stat);
                                }
                                catch (System.Runtime.InteropServices.SEHException)
                                {
                                    throw (new System.IO.IOException("IO"));
                                }
                            }
                            else
                                throw (new System.IO.IOException("IO"));
                        }
                    }
                    finally
                    {
                        lockMaster.Unlock();
                        Interlocked.Decrement(ref classportlocks);
                        Interlocked.Decrement(ref localportlocks);
                    }
                    return rett;
                }).ConfigureAwait(false);
            }
            catch (System.IO.IOException)
            {
                // Stat -1 together with Status -1 marks a missing master or an SEHException.
                Stat = -1;
                ret = unchecked((eError)(-1));
            }
            return (ret, data, Stat);
        }

        /// <summary>
        /// write request
        /// </summary>
        /// <param name="Index"></param>
        /// <param name="Subindex"></param>
        /// <param name="data"></param>
        /// <returns>error </returns>
        public async Task<(eError Status,int ErrorCode)> IOLinkWriteReqAsync(int Index, int Subindex, byte[] data)
        {
            // data is passed by ref from the captured parameter, so a reassignment by IOL_WriteReq
            // does not reach the caller's variable.
            eError ret = unchecked((eError)(-1));
            int ErrorCode = 0;
            if (terminate)
            {
                return (ret,ErrorCode);
            }
            try
            {
                ret = await Task.Run(() =>
            {
                eError rett = unchecked((eError)(-2));
                try
                {
                    Interlocked.Increment(ref localportlocks);
                    Interlocked.Increment(ref classportlocks);
                    lockMaster.Lock(1);
                    if (!terminate)
                    {
                        if (IOLM != null)
                        {
                            rett = IOLM.Port[port].IOL_WriteReq(Index, Subindex, ref data, ref ErrorCode);
                        }
                        else
                            throw (new System.IO.IOException("IO"));
                    }
                }
                finally
                {
                    lockMaster.Unlock();
                    Interlocked.Decrement(ref classportlocks);
                    Interlocked.Decrement(ref localportlocks);
                }
                return rett;
            }).ConfigureAwait(false);
            }
            catch (System.IO.IOException)
            {
                // ErrorCode -1 together with Status -1 marks a missing master.
                ErrorCode = -1;
                ret= unchecked((eError)(-1));
            }
            return (ret, ErrorCode);
        }

        /// <summary>
        /// write request
        /// </summary>
        /// <param name="Index"></param>
        /// <param name="Subindex"></param>
        /// <param name="sync"></param>
        /// <returns>error </returns>
        public async Task<(eError Status,int ErrorCode)> IOLinkWriteReqAsync(int Index, int Subindex, TSyncObj sync)
        {
            // Starts at 0, the default eError value, so a terminated instance returns (0, 0) here,
            // while the byte[] overload returns -1.
            eError ret = 0;
            int ErrorCode = 0;
            if (terminate)
            {
                return (ret, ErrorCode);
            }
            try
            {
                // The write happens only when sync.Requests equals 1; otherwise getData is still
                // called, its result is dropped, and (0, 0) is returned without taking the lock.
                if (sync.Requests != 1)
                {
                    sync.getData();
                    return (ret, ErrorCode);
                }
                ret = await Task.Run(() =>
                {
                    eError rett = unchecked((eError)(-2));
                    try
                    {
                        Interlocked.Increment(ref localportlocks);
                        Interlocked.Increment(ref classportlocks);
                        lockMaster.Lock(1);
                        if (!terminate)
                        {
                            // Data is fetched after the lock and the terminate check, so on this
                            // path a terminated instance never calls getData.
                            byte[] data = sync.getData();
                            if (IOLM != null)
                            {
                                rett = IOLM.Port[port].IOL_WriteReq(Index, Subindex, ref data, ref ErrorCode);
                            }
                            else
                                throw (new System.IO.IOException("IO"));
                        }
                    }
                    finally
                    {
                        lockMaster.Unlock();
                        Interlocked.Decrement(ref classportlocks);
                        Interlocked.Decrement(ref localportlocks);
                    }
                    return rett;
                }).ConfigureAwait(false);
            }
            catch (System.IO.IOException)
            {
                ErrorCode = -1;
                ret = unchecked((eError)(-1));
            }
            return (ret, ErrorCode);
        }
    }
}
