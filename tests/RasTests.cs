using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using FendeTra.Ras;
using Xunit;

namespace FendeTra.Tests
{
    // RasConnection's and RasConnectionNotify's own branches and threads, against the native stand-in
    // of stubs/native: no handle is known, a dial finds no device and RAS signals nothing.
    public class RasTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        static object Get(object o, string name)
        {
            return o.GetType().GetField(name, Private).GetValue(o);
        }

        // Runs action on a thread of its own. If it has not ended within five seconds, unblock is set
        // until it ends, so that the threads it waits for can end, and the case fails.
        static void AssertEnds(ThreadStart action, EventWaitHandle unblock)
        {
            Thread t = new Thread(action) { IsBackground = true };
            t.Start();
            bool ended = t.Join(5000);
            while (!t.Join(100)) unblock.Set();
            Assert.True(ended);
        }

        // A UI thread that is busy: Invoke waits until Release is set, BeginInvoke only posts.
        class BusyThread : ISynchronizeInvoke
        {
            public readonly ManualResetEvent Called = new ManualResetEvent(false), Release = new ManualResetEvent(false);
            public bool InvokeRequired { get { return true; } }
            public IAsyncResult BeginInvoke(Delegate method, object[] args) { Called.Set(); return null; }
            public object EndInvoke(IAsyncResult result) { return null; }
            public object Invoke(Delegate method, object[] args) { Called.Set(); Release.WaitOne(); return null; }
        }

        [Fact]
        public void UnknownHandleIsClearedAndDialFailureGoesToError()
        {
            RasConnection conn = new RasConnection();
            FieldInfo handle = typeof(RasConnection).GetField("_Handle", BindingFlags.NonPublic | BindingFlags.Instance);
            RasErrorEventArgs error = null;
            conn.Error += (s, e) => error = e;

            handle.SetValue(conn, new IntPtr(42));
            Assert.NotNull(conn.GetStats());
            conn.HangUp();
            Assert.Equal(IntPtr.Zero, conn.Handle);
            Assert.Null(error);

            handle.SetValue(conn, new IntPtr(42));
            conn.Dial();
            Assert.Equal(IntPtr.Zero, conn.Handle);
            Assert.Equal(633u, error.ErrorCode);
            Assert.NotEmpty(error.ErrorMessage);
        }

        [Fact]
        public void DialExtensionsHaveTheNativeLayoutOfThisProcess()
        {
            // Two DWORDs, three pointer-sized fields, then RASEAPINFO: a DWORD and a pointer.
            Type extensions = typeof(RasConnection).Assembly.GetType("FendeTra.Ras.RASDIALEXTENSIONS");
            Assert.Equal(8 + 5 * IntPtr.Size, Marshal.SizeOf(extensions));
        }

        [Fact]
        public void ConnectedIsRaisedWithoutDialNotify1Handlers()
        {
            RasConnection conn = new RasConnection();
            bool connected = false;
            conn.Connected += (s, e) => connected = true;
            // The callback RasDial would call when the line is up.
            ((Delegate)Get(conn, "_DialNotifyDelegate")).DynamicInvoke(IntPtr.Zero, 0u, RASCONNSTATE.RASCS_Connected, 0u, 0u);
            Assert.True(connected);
        }

        [Fact]
        public void WatchThreadLosesNoSignalAndStopsWithoutHanging()
        {
            MethodInfo startWatch = typeof(RasConnection).GetMethod("StartWatch", Private);

            // Dialled again or disposed right after a dial started the watch; the new thread has not
            // run yet.
            RasConnection conn = new RasConnection();
            AssertEnds(() => { for (int i = 0; i < 200; i++) startWatch.Invoke(conn, null); conn.Dispose(); }, (EventWaitHandle)Get(conn, "_StopEvent"));

            // The line drops right after a dial, before the new watch thread has run.
            conn = new RasConnection();
            int drops = 0;
            conn.Disconnected += (s, e) => drops++;
            try
            {
                for (int i = 1; i <= 200; i++)
                {
                    startWatch.Invoke(conn, null);
                    ((EventWaitHandle)Get(conn, "_DisconnEvent")).Set();
                    Assert.True(SpinWait.SpinUntil(() => drops == i, 5000));
                }
            }
            finally { conn.Dispose(); }

            // Disposed on a UI thread while the line drops and Disconnected is on its way there.
            BusyThread ui = new BusyThread();
            conn = new RasConnection() { SynchronizingObject = ui };
            conn.Disconnected += (s, e) => { };
            startWatch.Invoke(conn, null);
            ((EventWaitHandle)Get(conn, "_DisconnEvent")).Set();
            Assert.True(ui.Called.WaitOne(5000));
            AssertEnds(conn.Dispose, ui.Release);

            // Disposed by a Disconnected handler, which runs on the watch thread.
            conn = new RasConnection();
            ManualResetEvent disposed = new ManualResetEvent(false);
            conn.Disconnected += (s, e) => { conn.Dispose(); disposed.Set(); };
            startWatch.Invoke(conn, null);
            ((Thread)Get(conn, "_WatchThread")).IsBackground = true;
            ((EventWaitHandle)Get(conn, "_DisconnEvent")).Set();
            Assert.True(disposed.WaitOne(5000));
        }

        [Fact]
        public void NotifyThreadStopsWithoutHangingOrThrowing()
        {
            // Disabled before the new thread has run.
            RasConnectionNotify notify = new RasConnectionNotify();
            AssertEnds(() => { for (int i = 0; i < 200; i++) { notify.Enabled = true; notify.Enabled = false; } }, (EventWaitHandle)Get(notify, "_StopEvent"));

            // Stopped while running, then disposed.
            notify = new RasConnectionNotify();
            notify.Enabled = true;
            Assert.True(SpinWait.SpinUntil(() => Get(notify, "_OldConns") != null, 5000));
            notify.StopNotify();
            notify.Dispose();

            // Disabled on a UI thread while a Notify is on its way there: a connection has dropped.
            BusyThread ui = new BusyThread();
            notify = new RasConnectionNotify() { SynchronizingObject = ui };
            notify.Notify += (s, e) => { };
            notify.Enabled = true;
            Assert.True(SpinWait.SpinUntil(() => Get(notify, "_OldConns") != null, 5000));
            typeof(RasConnectionNotify).GetField("_OldConns", Private).SetValue(notify, new RasConnection[1]);
            ((EventWaitHandle)Get(notify, "_NotifyEvent")).Set();
            Assert.True(ui.Called.WaitOne(5000));
            AssertEnds(() => notify.Enabled = false, ui.Release);
            notify.Dispose();
        }
    }
}
