using System;
using System.IO;
using System.Threading;
using System.Xml;
using FendeTra.User;
using ICSharpCode.SharpZipLib.Zip;
using Soltedex;
using Soltedex.Packet;
using Soltedex.Packet.Cryptography;
using FendeTra.Transaction;
using Xunit;

namespace FendeTra.Tests
{
    public class ServerFixture : IDisposable
    {
        /// <summary>
        /// Shared by every case of the class through IClassFixture; each case keeps apart from the
        /// others through the fresh user GUID that Certified gives its client.
        /// </summary>
        public readonly ServerHost Server = new ServerHost().Start();

        /// <summary>A client that has its certificate and has sent its configuration once.</summary>
        public ClientHost Certified(params object[] settings)
        {
            ClientHost host = new ClientHost(Server.Port);
            host.Config.Set("FendeTra.CurrentUser.Guid", Guid.NewGuid());
            host.Config.Set("FendeTra.CurrentUser.Certificate.Request", true);
            host.Config.Set("FendeTra.CurrentUser.Certificate.DN_CN", "User");
            host.Config.Set("FendeTra.CurrentUser.Certificate.DN_C", "SK");
            host.Config.Set("FendeTra.ConfigSent", false);
            // settings are name and value pairs applied after the values above, so a case can
            // override any of them, as the update case does with AutoUpdates set to false.
            for (int i = 0; i < settings.Length; i += 2)
                host.Config.Set((string)settings[i], settings[i + 1]);
            host.Start();
            // Two rounds are made before the client is handed out; after them the configuration
            // case finds one stored config and ConfigSent saved as true.
            host.SendReceive();
            host.SendReceive();
            return host;
        }

        /// <summary>Queues a message of the server for the client, as the stand-in's operator does.</summary>
        public string Queue(ClientHost host, string type)
        {
            Directory.CreateDirectory(Path.Combine(Server.Data, "send"));
            // Whatever is at this path is delivered on the next round; for example, type
            // USERLISTDATA gives send/<guid>.USERLISTDATA.
            return Path.Combine(Server.Data, "send", host.Config.Get("FendeTra.CurrentUser.Guid") + "." + type);
        }

        public string[] Stored(string folder, ClientHost host)
        {
            // Only this client's archives match the GUID-and-dash pattern; sorting fixes their
            // order so that a case can index into the result, as the configuration case does with
            // stored[1].
            string[] files = Directory.GetFiles(Path.Combine(Server.Data, folder), host.Config.Get("FendeTra.CurrentUser.Guid") + "-*.zip");
            Array.Sort(files);
            return files;
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    public class ServerMessageTests : IClassFixture<ServerFixture>
    {
        readonly ServerFixture f;

        public ServerMessageTests(ServerFixture f)
        {
            this.f = f;
        }

        /// <summary>
        /// Reads the config the client has written to disk rather than asking the running client,
        /// so a case sees what was persisted.
        /// </summary>
        static TConfig Saved(ClientHost host)
        {
            TConfig config = new TConfig();
            config.Load(host.In("FendeTra.config"));
            return config;
        }

        /// <summary>
        /// starts is the count taken before the restart was triggered; the wait ends once a further
        /// "Started successfully" appears, and then the port has to answer again.
        /// </summary>
        static void Restarted(ClientHost host, int starts)
        {
            ClientHost.Wait(() => ClientHost.Count(host.Log, "Started successfully") > starts, "restart");
            host.WaitForPort();
        }

        [Fact]
        public void UserListIsSavedAndNamesTheUsers()
        {
            using (ClientHost host = f.Certified())
            {
                Guid user = Guid.NewGuid();
                File.WriteAllText(f.Queue(host, "USERLISTDATA"), "<userlist><user guid=\"" + user + "\" name1=\"Jane\" name2=\"Doe\" title=\"Acme\" /></userlist>");
                host.SendReceive();
                Assert.True(File.Exists(host.In("userlist.xml")));
                XmlDocument list = new XmlDocument();
                list.LoadXml(host.Proxy.GetUserList());
                Assert.Equal("Jane", list.SelectSingleNode("/userlist/user/@name1").Value);

                // UserDirectory reads the list beside the program, which here is the test's.
                string mine = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "userlist.xml");
                // Overwrites any list already beside the test, and the finally below deletes it
                // again.
                File.Copy(host.In("userlist.xml"), mine, true);
                try
                {
                    XmlDocument xml = XmlHelper.CreateXmlDocument("message");
                    Assert.Equal("Jane Doe, Acme", UserDirectory.FindByGuid(user).AddToXml(xml, "from").GetAttribute("name"));
                    // A GUID not on the list yields an empty name rather than an exception.
                    Assert.Equal("", UserDirectory.FindByGuid(Guid.NewGuid()).AddToXml(xml, "to").GetAttribute("name"));
                }
                finally
                {
                    File.Delete(mine);
                }
            }
        }

        [Fact]
        public void ConfigurationFromTheServerIsTakenOnlyWithSendConfig()
        {
            using (ClientHost host = f.Certified())
            {
                Assert.Single(f.Stored("config", host));
                Assert.Equal(true, Saved(host).Get("FendeTra.ConfigSent"));

                // An empty CLIENTCONFIGREQ makes the client send its config again, so a second
                // zipped FendeTra.config is stored next to the first.
                File.WriteAllText(f.Queue(host, "CLIENTCONFIGREQ"), "");
                host.SendReceive();
                string[] stored = f.Stored("config", host);
                Assert.Equal(2, stored.Length);
                using (ZipFile zip = new ZipFile(stored[1]))
                    Assert.EndsWith("FendeTra.config", zip[0].Name);

                TConfig config = Saved(host);
                config.Set("FendeTra.SimpleIO.Inbox", "pushed");
                // SendConfig false travels with the new inbox: this pushed config is taken, and
                // the next one must be refused.
                config.Set("FendeTra.SendConfig", false);
                string folder = f.Queue(host, "CLIENTCONFIGDATA");
                Directory.CreateDirectory(folder);
                config.Save(Path.Combine(folder, "FendeTra.config"));
                int starts = ClientHost.Count(host.Log, "Started successfully");
                // Wakeup is used here because taking the config restarts the client, which
                // Restarted then waits for.
                host.Proxy.Wakeup();
                Restarted(host, starts);
                Assert.Equal("pushed", host.Proxy.GetConfig().Get("FendeTra.SimpleIO.Inbox"));
                Assert.True(Directory.Exists(host.In("pushed")));

                config.Set("FendeTra.SimpleIO.Inbox", "ignored");
                // The same folder path is used for a second push, this time with a different
                // inbox, which must not reach the saved config.
                Directory.CreateDirectory(folder);
                config.Save(Path.Combine(folder, "FendeTra.config"));
                host.SendReceive();
                Assert.Contains("Not loading received config due to config SendConfig=false option.", host.Log);
                Assert.Equal("pushed", Saved(host).Get("FendeTra.SimpleIO.Inbox"));
            }
        }

        [Fact]
        public void UpdateIsPutOverTheProgramOnlyWithAutoUpdates()
        {
            // With AutoUpdates false the update is refused, so the file it carries must not appear
            // beside the client.
            using (ClientHost host = f.Certified("FendeTra.AutoUpdates", false))
            {
                string folder = f.Queue(host, "UPDATEDATA");
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, "userlist.xml"), "<userlist><user guid=\"1\"/></userlist>");
                host.SendReceive();
                Assert.Contains("Not upgrading client due to AutoUpdates=false option.", host.Log);
                Assert.False(File.Exists(host.In("userlist.xml")));
            }
            using (ClientHost host = f.Certified())
            {
                string folder = f.Queue(host, "UPDATEDATA");
                // The subfolder checks that nested files of the update are put in place too, at
                // the same relative path.
                Directory.CreateDirectory(Path.Combine(folder, "sub"));
                File.WriteAllText(Path.Combine(folder, "userlist.xml"), "<userlist><user guid=\"2\"/></userlist>");
                File.WriteAllText(Path.Combine(folder, "sub", "file.txt"), "new");
                int starts = ClientHost.Count(host.Log, "Started successfully");
                host.Proxy.Wakeup();
                Restarted(host, starts);
                Assert.Contains("guid=\"2\"", host.Proxy.GetUserList());
                Assert.Equal("new", File.ReadAllText(host.In("sub/file.txt")));
            }
        }

        [Fact]
        public void ZipEntryOutsideTheFolderIsRefused()
        {
            MemoryStream bytes = new MemoryStream();
            ZipOutputStream zip = new ZipOutputStream(bytes);
            // IsStreamOwner false leaves bytes open after Close, so the finished archive can be
            // rewound and read.
            zip.IsStreamOwner = false;
            // The entry name climbs one level out of the target folder; Unzip must throw with a
            // message containing "outside" and write nothing there.
            zip.PutNextEntry(new ZipEntry("../escaped.txt"));
            zip.Write(new byte[] { 1 }, 0, 1);
            zip.Close();
            bytes.Position = 0;
            // A new parent folder is used for each run, so the escaped path one level above
            // upgrade does not exist before the call.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "upgrade");
            Directory.CreateDirectory(dir);
            TSoltedexException e = Assert.Throws<TSoltedexException>(() => new TMainModule().Unzip(new TBinaryData(bytes), dir));
            Assert.Contains("outside", e.Message);
            Assert.False(File.Exists(Path.Combine(dir, "../escaped.txt")));
        }

        [Fact]
        public void ServerCertificateTypeDoesNotSkipTheSignatureCheck()
        {
            // Block I claims the type of the server's certificate reply and is signed with a key
            // that is not the sender's.
            XmlDocument xml = XmlHelper.CreateXmlDocument("message");
            UserDirectory.GetCurrentUser().AddToXml(xml, "from");
            UserDirectory.GetCurrentUser().AddToXml(xml, "to");
            XmlHelper.AddElement(xml, "type", null, "messagetype=SRVCERTDATA");
            XmlHelper.AddElement(xml, "datetime-created", null, "tick=0");
            TData block = new TXmlData(xml);
            // The SHA-256 hash of the block is signed with a newly generated 1024-bit key, and the
            // result is marshalled and parsed back so that TMessage sees it as received data.
            TData signed = PacketHelper.Sign(block, THash.Create(block, HashAlgorithms.SHA256), new TRSAPrivateKey(new System.Security.Cryptography.RSACryptoServiceProvider(1024), "0102"));
            TSoltedexException e = Assert.Throws<TSoltedexException>(() => new TMessage(new TPMessage(null, TData.ParseData(signed.Marshal()), null), new MemoryStream()));
            Assert.Equal("Block I verify failed", e.Message);
        }

        [Fact]
        public void LogIsSentAndRotated()
        {
            using (ClientHost host = f.Certified())
            {
                // Each CLIENTLOGREQ round rotates the log: after round i the server holds i logs
                // from this client and the client has FendeTra.log.i.
                for (int i = 1; i <= 2; i++)
                {
                    File.WriteAllText(f.Queue(host, "CLIENTLOGREQ"), "");
                    host.SendReceive();
                    Assert.Equal(i, f.Stored("logs", host).Length);
                    Assert.True(File.Exists(host.In("log/FendeTra.log." + i)));
                }
                // The second rotated file holds entries written before it was rotated, and the
                // current log has been opened again.
                Assert.Contains("Started successfully", File.ReadAllText(host.In("log/FendeTra.log.2")));
                Assert.Contains("Log opened", host.Log);
                // A further round with nothing queued still ends with the client disconnecting.
                host.SendReceive();
                Assert.Contains("Disconnecting", host.Log);
            }
        }

        [Fact]
        public void ServerAsksForANewCertificate()
        {
            using (ClientHost host = f.Certified())
            {
                // The serial from the first certificate; CLIENTCERTREQREQ must lead to a second
                // request, which counts with the one made in Certified, then a new saved serial
                // with status 0.
                string serial = (string)Saved(host).Get("FendeTra.CurrentUser.Certificate.Serial");
                File.WriteAllText(f.Queue(host, "CLIENTCERTREQREQ"), "");
                host.SendReceive();
                Assert.Equal(2, ClientHost.Count(host.Log, "Request successfully sent."));
                TConfig config = Saved(host);
                Assert.NotEqual(serial, config.Get("FendeTra.CurrentUser.Certificate.Serial"));
                Assert.Equal(0, config.Get("FendeTra.CurrentUser.Certificate.Status"));
                Assert.Contains((string)config.Get("FendeTra.CurrentUser.Certificate.Serial"), host.Proxy.GetCertInfo());
            }
        }
    }
}
