using System;
using System.Diagnostics;
using System.IO;

namespace FendeTra.Tests
{
    /// <summary>The server stand-in of stubs/, started the way the README starts it.</summary>
    public class ServerHost : IDisposable
    {
        public readonly string Data;
        public readonly int Port = ClientHost.FreePort();
        public Process Process;

        public ServerHost(string data = null)
        {
            // Without a folder given, a new one is named under the temp path with a GUID as 32 hex
            // digits, so that two hosts do not share data.
            Data = data ?? Path.Combine(Path.GetTempPath(), "soltedex-" + Guid.NewGuid().ToString("N"));
        }

        public ServerHost Start()
        {
            Process = Process.Start(new ProcessStartInfo("mono", Path.Combine(ClientHost.Bin, "SoltedexServer.exe") + " /PORT:" + Port + " /DATA:" + Data) { UseShellExecute = false });
            ClientHost.WaitForPort(Port);
            return this;
        }

        public void Stop()
        {
            if (Process != null && !Process.HasExited)
            {
                Process.Kill();
                Process.WaitForExit();
            }
        }

        public void Dispose()
        {
            Stop();
            try { Directory.Delete(Data, true); } catch (IOException) { }
        }
    }
}
