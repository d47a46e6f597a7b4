// Stand-in for the control processor's Crestron.SimplSharp namespace: only the members this project calls.
using System;
using System.Threading;

namespace Crestron.SimplSharp
{
    public delegate void CTimerCallbackFunction(object userSpecific);

    /// <summary>
    /// Runs the callback once after dueTime ms, then every repeatPeriod ms, until disposed.
    /// </summary>
    public class CTimer : IDisposable
    {
        private readonly Timer timer;

        public CTimer(CTimerCallbackFunction callback, object userSpecific, long dueTime, long repeatPeriod)
        {
            timer = new Timer(state => callback(state), userSpecific, dueTime, repeatPeriod);
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    public static class ErrorLog
    {
        public static void Error(string message, params object[] args)
        {
            Console.Error.WriteLine(message, args);
        }
    }

    public static class CrestronEnvironment
    {
        public static void Sleep(int timeInMs)
        {
            Thread.Sleep(timeInMs);
        }
    }

    public class CCriticalSection
    {
        public void Enter()
        {
            Monitor.Enter(this);
        }

        public void Leave()
        {
            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// An event that releases one waiter each time it is set.
    /// </summary>
    public class CEvent
    {
        private readonly AutoResetEvent handle = new AutoResetEvent(false);

        public void Close()
        {
            handle.Close();
        }

        public bool Reset()
        {
            return handle.Reset();
        }

        public bool Set()
        {
            return handle.Set();
        }

        public bool Wait(int timeOutInMs)
        {
            return handle.WaitOne(timeOutInMs);
        }
    }

    public class CMutex
    {
        private readonly Mutex mutex = new Mutex();

        public void Close()
        {
            mutex.Close();
        }

        public void ReleaseMutex()
        {
            mutex.ReleaseMutex();
        }

        public bool WaitForMutex()
        {
            return mutex.WaitOne();
        }
    }

    /// <summary>
    /// A network address, as the WelnoVan library hands it on with each message.
    /// </summary>
    public class IPAddress
    {
        private readonly System.Net.IPAddress address;

        private IPAddress(System.Net.IPAddress address)
        {
            this.address = address;
        }

        public static IPAddress Parse(string ipString)
        {
            return new IPAddress(System.Net.IPAddress.Parse(ipString));
        }

        public override string ToString()
        {
            return address.ToString();
        }
    }
}
