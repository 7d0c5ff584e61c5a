// Stand-in for Crestron's SIMPL# library (the control processor is the host that really provides it).
using System.Threading;

namespace Crestron.SimplSharp
{
    public static class InitialParametersClass
    {
        public static bool ResolveHostName;
    }

    /// <summary>
    /// Empty in this stub, unlike SIMPL#, whose CCriticalSection provides Enter, TryEnter and
    /// Leave.
    /// </summary>
    public class CCriticalSection {}

    public class CEvent
    {
        readonly AutoResetEvent handle = new AutoResetEvent(false);

        public void Close() => handle.Close();

        public bool Reset() => handle.Reset();

        public bool Set() => handle.Set();

        public bool Wait(int timeOutInMs) => handle.WaitOne(timeOutInMs);
    }

    public class CMutex
    {
        readonly Mutex mutex = new Mutex();

        public void Close() => mutex.Close();

        public void ReleaseMutex() => mutex.ReleaseMutex();

        public bool WaitForMutex() => mutex.WaitOne();
    }
}
