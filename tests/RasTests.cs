using System;
using System.Reflection;
using FendeTra.Ras;
using Xunit;

namespace FendeTra.Tests
{
    // RasConnection's own branches, against the native stand-in of stubs/native: no handle is known
    // and a dial finds no device.
    public class RasTests
    {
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
