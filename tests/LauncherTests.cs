/*
 * Runs the launcher and the service host as real child processes and checks through ClientHost
 * that each brings a client up and lets it be shut down. The first case starts the launcher under
 * mono with one unknown switch, the folder and assembly to run, and a config path after --. It
 * then calls ClientHost.Acknowledge with the launcher's title, waits for the client's port and
 * asks the client through the proxy to exit. The second case starts the service under mono-service
 * with a lock file, reads the process id from that file and sends TERM. It then waits for the log
 * and the lock file to show the shutdown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace FendeTra.Tests
{
    public class LauncherTests
    {
        [Fact]
        public void LauncherPassesItsArgumentsAndReportsWrongOnes()
        {
            using (ClientHost host = new ClientHost())
            {
                // Saved under a name other than FendeTra.config, so the /CONFIG: argument after --
                // is what points the client at it.
                string config = host.In("other.config");
                host.Config.Save(config);
                // A wrong argument is reported, then the child named by /DIR: and /ASSEMBLY: runs with
                // the arguments after --.
                ProcessStartInfo psi = new ProcessStartInfo("mono", host.In("Soltedex.exe") + " /WRONG /DIR:" + Path.GetFileName(host.Dir) + " /ASSEMBLY:FendeTraExecutable -- /CONFIG:" + config);
                // The working directory is the parent of host.Dir and /DIR: gets only its last
                // component, so the launcher has to resolve the folder relative to where it runs.
                psi.WorkingDirectory = Path.GetDirectoryName(host.Dir);
                psi.UseShellExecute = false;
                // HOME is pointed into the host's folder, so anything the child writes under its
                // home directory stays inside that folder.
                psi.EnvironmentVariables["HOME"] = host.In("home");
                host.Process = Process.Start(psi);
                ClientHost.Acknowledge("SOLTEDEX Wrapper");
                host.WaitForPort();
                host.Proxy.Exit();
                Assert.True(host.Process.WaitForExit(30000));

                // A second run names an assembly through /A: that does not exist; the case
                // requires only that the launcher reports it and ends within 30 seconds.
                Process missing = host.Run("mono", "Soltedex.exe /A:Missing");
                ClientHost.Acknowledge("SOLTEDEX Wrapper");
                Assert.True(missing.WaitForExit(30000));
            }
        }

        [Fact]
        public void ServiceRunsTheClientUntilItIsStopped()
        {
            using (ClientHost host = new ClientHost())
            {
                host.Config.Save(host.In("FendeTra.config"));
                string lockFile = host.In("service.lock");
                host.Process = host.Run("mono-service", "-l:" + lockFile + " -d:" + host.Dir + " FendeTraService.exe");
                host.WaitForPort();
                Assert.Equal(ClientStatus.Waiting, host.Proxy.GetStats().Status);
                Process.Start("kill", "-TERM " + File.ReadAllText(lockFile).Trim()).WaitForExit();
                ClientHost.Wait(() => host.Log.Contains("Log closed"), "the service to stop");
                ClientHost.Wait(() => !File.Exists(lockFile), "mono-service to end");
            }
        }
    }
}
