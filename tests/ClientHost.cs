/*
 * Runs one client process in a temp folder of its own. The constructor copies bin/ there and seeds
 * Config with a remoting port, one server connection and a timeout. Start saves that config unless
 * the folder already has one, launches the client through the launcher under mono, and waits until
 * the remoting port accepts connections. Tests reach the client through Proxy, read its log, and
 * use SendReceive, which counts the log lines that end a cycle to tell when a woken cycle is over.
 * Dispose kills the process and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using GalvoNor;

namespace FendeTra.Tests
{
    /// <summary>
    /// A client in a program folder of its own (a copy of bin/), with its own FendeTra.config,
    /// remoting port and HOME, started the way users start it.
    /// </summary>
    public class ClientHost : IDisposable
    {
        /// <summary>
        /// Two levels up from the test output folder; the built client must already be there.
        /// </summary>
        public static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../bin"));
        /// <summary>
        /// A new Guid per host keeps the folders of different hosts and leftover runs apart.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "fendetra-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The port is picked when the host is made, before the client starts, so another process
        /// could take it in between.
        /// </summary>
        public readonly int Port = FreePort();
        public readonly TConfig Config = new TConfig();
        public Process Process;

        static ClientHost()
        {
            // Runs once per test process; registering a second channel with the same name would
            // throw.
            ChannelServices.RegisterChannel(new TcpClientChannel(), false);
        }

        public static int FreePort()
        {
            // Port 0 makes the system pick a free port, and the listener is stopped at once so the
            // client can bind it.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>The server connection goes to this machine: serverPort, closed unless a test serves it.</summary>
        public ClientHost(int serverPort = 1)
        {
            foreach (string f in Directory.GetFiles(Bin))
                Copy(f);
            Directory.CreateDirectory(Path.Combine(Dir, "home"));
            // These values reach the client only if Start saves them before the launch.
            Config.Set("FendeTra.Remoting.Port", Port);
            Config.Set("FendeTra.Server.NumConnections", 1);
            // A single loopback connection to serverPort. The default of 1 is normally closed, so
            // cycles fail quickly.
            Config.Set("FendeTra.Server.ConnectionString1", "http://127.0.0.1:" + serverPort + "/");
            Config.Set("FendeTra.Server.Timeout", 20000);
        }

        public void Copy(string file)
        {
            Directory.CreateDirectory(Dir);
            File.Copy(file, Path.Combine(Dir, Path.GetFileName(file)), true);
        }

        public string In(string relative) { return Path.Combine(Dir, relative); }

        public Process Run(string program, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo(program, args);
            psi.WorkingDirectory = Dir;
            psi.UseShellExecute = false;
            // A HOME per host keeps what the client writes under the user's home, such as Mono's
            // stores, apart from the real user and from other hosts.
            psi.EnvironmentVariables["HOME"] = Path.Combine(Dir, "home");
            // MONO_IOMAP=all lets Mono match paths case-insensitively and with backslashes.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        /// <summary>Saves the config into the program folder, unless the client has one there, and starts the client under the launcher.</summary>
        public ClientHost Start(string childArgs = "")
        {
            // With child arguments the test passes its own /CONFIG path, so nothing is saved here.
            // An existing config is left as the client wrote it.
            if (childArgs == "" && !File.Exists(In("FendeTra.config")))
                Config.Save(In("FendeTra.config"));
            // The client's own arguments go after "--", behind the launcher's /A: argument.
            Process = Run("mono", "Soltedex.exe /A:FendeTraExecutable" + (childArgs == "" ? "" : " -- " + childArgs));
            WaitForPort();
            return this;
        }

        public void WaitForPort()
        {
            WaitForPort(Port);
        }

        public static void WaitForPort(int port)
        {
            Wait(() =>
            {
                // A refused connect throws SocketException and only means "not yet"; Wait polls
                // again after 200 ms.
                try { using (new TcpClient("127.0.0.1", port)) return true; }
                catch (SocketException) { return false; }
            }, "port " + port);
        }

        public IClientProxy Proxy
        {
            // GetObject only builds a proxy and makes no call, so a client that is down shows up
            // only when a member is used.
            get { return (IClientProxy)Activator.GetObject(typeof(IClientProxy), "tcp://127.0.0.1:" + Port + "/clientproxy"); }
        }

        /// <summary>The client's log, the rotated parts first.</summary>
        public string Log
        {
            get
            {
                string log = "";
                // Oldest rotated part first so the text reads in time order. A missing part throws
                // FileNotFoundException, an IOException, and is skipped.
                foreach (string part in new[] { ".5", ".4", ".3", ".2", ".1", "" })
                    try { log += File.ReadAllText(In("log/FendeTra.log" + part)); } catch (IOException) { }
                return log;
            }
        }

        int Cycles
        {
            get
            {
                string log = Log;
                // Each of these phrases ends one send/receive, so the sum grows by one for every
                // finished cycle.
                return Count(log, "Disconnecting") + Count(log, "Connection failed") + Count(log, "Unhandled exception");
            }
        }

        public static int Count(string text, string what)
        {
            // Splitting on the phrase gives one piece more than it occurs: "a x b x" split on "x"
            // gives 3 pieces, so the count is 2.
            return text.Split(new[] { what }, StringSplitOptions.None).Length - 1;
        }

        /// <summary>Presses Enter on a window with this title, which must appear.</summary>
        public static void Acknowledge(string title)
        {
            // --sync makes the search block until the window exists, and the 30-second wait bounds
            // that.
            Process xdotool = Process.Start(new ProcessStartInfo("xdotool", "search --sync --name \"" + title + "\" key --window %1 Return") { UseShellExecute = false });
            if (!xdotool.WaitForExit(30000))
                throw new TimeoutException("no window " + title);
        }

        /// <summary>Wakes the client and waits until its send/receive is over.</summary>
        public void SendReceive()
        {
            // The count is taken before Wakeup so that a cycle that ends at once is still seen.
            int cycles = Cycles;
            Proxy.Wakeup();
            // This waits for at least one more cycle end, not for a particular one.
            Wait(() => Cycles > cycles, "send/receive of " + Dir);
        }

        public static void Wait(Func<bool> condition, string what, int seconds = 60)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > until)
                    throw new TimeoutException("Waited in vain for " + what);
                Thread.Sleep(200);
            }
        }

        public void Dispose()
        {
            // Kill can race with the process exiting by itself, which throws
            // InvalidOperationException. A folder that cannot be deleted is left behind.
            try { if (Process != null && !Process.HasExited) Process.Kill(); } catch (InvalidOperationException) { }
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
