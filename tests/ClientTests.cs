/*
 * Tests a live client over remoting and, in-process, the config handling. The first test walks one
 * client through its proxy: version, config, stats, user list, empty certificate info, directory
 * calls and a failing send/receive. It then makes three calls that restart the client, following
 * each restart by counting "Started successfully" in the log, and ends with Exit and exit code 0.
 * The other tests check that a /CONFIG path after "--" is used, that a typed value that cannot be
 * parsed stops TClient.Start, and that a Uri value saves and loads back.
 */
using System;
using System.IO;
using System.Xml;
using GalvoNor;
using Soltedex;
using Xunit;

namespace FendeTra.Tests
{
    public class ClientTests
    {
        [Fact]
        public void ClientServesItsProxyAndRestartsThroughTheLauncher()
        {
            using (ClientHost host = new ClientHost())
            {
                host.Start();
                Assert.Contains("Started successfully", host.Log);
                // The "/version" object must report the same version as the TVersion assembly the
                // tests are built against.
                TVersion version = (TVersion)Activator.GetObject(typeof(TVersion), "tcp://127.0.0.1:" + host.Port + "/version");
                Assert.Equal(typeof(TVersion).Assembly.GetName().Version, version.ProxyVersion);

                IClientProxy proxy = host.Proxy;
                TConfig config = proxy.GetConfig();
                Assert.Equal(host.Port, config.Get("FendeTra.Remoting.Port"));
                // ClientHost never sets FragmentSize, so 65536 is what the client uses when the
                // config has none.
                Assert.Equal(65536, config.Get("FendeTra.FragmentSize"));
                TStats stats = proxy.GetStats();
                Assert.Equal(ClientStatus.Waiting, stats.Status);
                Assert.Equal(ClientErrors.NoError, stats.Error);
                Assert.Equal("userlist", Xml(proxy.GetUserList()).DocumentElement.Name);
                // A client without a certificate answers with a root element that has no children.
                Assert.False(Xml(proxy.GetCertInfo()).DocumentElement.HasChildNodes);
                Assert.Empty(proxy.GetConnections());
                string dir = host.In("made");
                Assert.False(proxy.DirectoryExists(dir));
                proxy.CreateDirectory(dir);
                Assert.True(proxy.DirectoryExists(dir));

                // With no server listening the send/receive fails and says so.
                proxy.Wakeup();
                // The log line and the error in the stats are polled separately, since each is a
                // signal of its own.
                ClientHost.Wait(() => host.Log.Contains("Connection failed"), "connection failure");
                ClientHost.Wait(() => proxy.GetStats().Error == ClientErrors.UnableToConnect, "connection error in stats");

                Assert.Equal((int)CertStatus.NotActivated, proxy.GetUserCertStatus());
                // The new status is read only after the client is back up, through a new proxy.
                Restarting(() => proxy.SetUserCertStatus((int)CertStatus.Accepted));
                ClientHost.Wait(() => ClientHost.Count(host.Log, "Started successfully") == 2, "restart after SetUserCertStatus");
                // The start count shows only that the new process started; waiting for the port
                // makes sure it takes remoting calls before the next one.
                host.WaitForPort();
                Assert.Equal((int)CertStatus.Accepted, host.Proxy.GetUserCertStatus());

                config = host.Proxy.GetConfig();
                config.Set("FendeTra.FragmentSize", 1000);
                Restarting(() => host.Proxy.SendConfig(config));
                ClientHost.Wait(() => ClientHost.Count(host.Log, "Started successfully") == 3, "restart after SendConfig");
                host.WaitForPort();
                Assert.Equal(1000, host.Proxy.GetConfig().Get("FendeTra.FragmentSize"));
                TConfig saved = new TConfig();
                saved.Load(host.In("FendeTra.config"));
                // The saved file, not only the running client, must carry the new value.
                Assert.Equal(1000, saved.Get("FendeTra.FragmentSize"));
                Assert.Equal(false, saved.Get("FendeTra.ConfigSent"));

                host.Proxy.Restart();
                ClientHost.Wait(() => ClientHost.Count(host.Log, "Started successfully") == 4, "restart");
                host.WaitForPort();
                host.Proxy.Exit();
                // Exit must end the launched process itself, not only the client inside it, and
                // with code 0.
                Assert.True(host.Process.WaitForExit(30000));
                Assert.Equal(0, host.Process.ExitCode);
            }
        }

        [Fact]
        public void ConfigPathComesAfterTheLauncherArguments()
        {
            using (ClientHost host = new ClientHost())
            {
                string path = host.In("other.config");
                host.Config.Set("FendeTra.SendLogs", false);
                host.Config.Save(path);
                // With an argument Start saves nothing, so the client can only see SendLogs false
                // by reading this path.
                host.Start("/CONFIG:" + path);
                Assert.Equal(false, host.Proxy.GetConfig().Get("FendeTra.SendLogs"));
                host.Proxy.Exit();
                Assert.True(host.Process.WaitForExit(30000));
            }
        }

        [Fact]
        public void ConfigThatCannotBeParsedStopsTheStart()
        {
            string path = Path.GetTempFileName();
            // "x" cannot be parsed as an Int32, so loading this file must fail.
            File.WriteAllText(path, "<Config><FendeTra><Remoting><Port type=\"System.Int32\">x</Port></Remoting></FendeTra></Config>");
            // Start runs in this process, without the launcher, and the failure must come out as
            // TSoltedexException with this message.
            TSoltedexException e = Assert.Throws<TSoltedexException>(() => new TClient(null).Start(new[] { "/CONFIG:" + path }));
            Assert.StartsWith("Cannot load/parse config file", e.Message);
            File.Delete(path);
        }

        [Fact]
        public void ConfigValueOfAnotherAssemblyLoadsBack()
        {
            string path = Path.GetTempFileName();
            TConfig config = new TConfig();
            // Uri comes from a different assembly than the config's own types, so loading it back
            // depends on how its type is recorded in the file.
            config.Set("FendeTra.Server.Address", new Uri("http://127.0.0.1:4880/"));
            config.Save(path);
            TConfig loaded = new TConfig();
            loaded.Load(path);
            Assert.Equal(new Uri("http://127.0.0.1:4880/"), loaded.Get("FendeTra.Server.Address"));
            File.Delete(path);
        }

        /// <summary>
        /// A call that makes the client restart: its reply races with the restart, which can
        /// close the connection first.
        /// </summary>
        static void Restarting(Action call)
        {
            // Only RemotingException is swallowed; any other exception still fails the test.
            try { call(); }
            catch (System.Runtime.Remoting.RemotingException) { }
        }

        static XmlDocument Xml(string text)
        {
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(text);
            return xml;
        }
    }
}
