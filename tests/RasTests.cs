using System;
using System.Reflection;
using FendeTra.Ras;
using GalvoNor;
using Xunit;

namespace FendeTra.Tests
{
    // Runs against the native stand-ins of stubs/native: a LAN machine with no dial-up entries or device.
    public class RasTests
    {
        [Fact]
        public void WinInetSeesTheLanAndDialAndHangupSucceed()
        {
            Assert.True(WinInet.IsConnected());
            Assert.True(WinInet.Dial());
            Assert.True(WinInet.Hangup());
        }

        [Fact]
        public void NoEntriesAndNoConnectionsAreListed()
        {
            Assert.Empty(new TClientProxy(null).GetConnections());
            Assert.Empty(RasConnectionEnumerator.GetConnections());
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
            conn.HandUp();
            Assert.Equal(IntPtr.Zero, conn.Handle);
            Assert.Null(error);

            handle.SetValue(conn, new IntPtr(42));
            conn.Dial();
            Assert.Equal(IntPtr.Zero, conn.Handle);
            Assert.Equal(633u, error.ErrorCode);
            Assert.NotEmpty(error.ErrorMessage);
        }
    }
}
