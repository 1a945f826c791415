/*
 * Runs file exchanges between two clients through one server that ExchangeFixture starts once and
 * IClassFixture shares across every test in ExchangeTests. A sends its outbox's *.txt files to B
 * and archives them; B puts files from A into fromA with receipts in fromA/xml, and sends
 * everything in its outbox back to A. Because the clients, their folders and their statistics
 * carry over from test to test, each test counts log lines, files or stats before it acts and
 * asserts on the difference. KillMidway pauses a client with signals to stop it partway through a
 * transfer.
 */
using System;
using System.IO;
using System.Xml;
using Xunit;

namespace FendeTra.Tests
{
    /// <summary>
    /// The server stand-in and two clients, A and B, each with its own program folder, config,
    /// remoting port and HOME; both ask for their certificates at the first send/receive.
    /// </summary>
    public class ExchangeFixture : IDisposable
    {
        /// <summary>
        /// Started at field initialisation, so the server port exists before the constructor builds
        /// the clients.
        /// </summary>
        public readonly ServerHost Server = new ServerHost().Start();
        public readonly ClientHost A, B;
        /// <summary>
        /// Fresh GUIDs for each fixture, so each run starts with new identities on the server.
        /// </summary>
        public readonly Guid GuidA = Guid.NewGuid(), GuidB = Guid.NewGuid();

        public ExchangeFixture()
        {
            A = Client("A", GuidA);
            // A's outbox sends *.txt to B, and sent files go to the archive folder.
            A.Config.Set("FendeTra.SimpleIO.NumDirs", 1);
            A.Config.Set("FendeTra.SimpleIO.Directory1.Path", "outbox");
            A.Config.Set("FendeTra.SimpleIO.Directory1.To", GuidB);
            A.Config.Set("FendeTra.SimpleIO.Directory1.Mask", "*.txt");
            A.Config.Set("FendeTra.SimpleIO.Archive", true);
            A.Config.Set("FendeTra.SimpleIO.ArchiveDir", "archive");
            B = Client("B", GuidB);
            // Files from A go to fromA with their XML in fromA/xml; anything else lands in the
            // default inbox.
            B.Config.Set("FendeTra.SimpleIO.NumInbox", 1);
            B.Config.Set("FendeTra.SimpleIO.Inbox1.Path", "fromA");
            B.Config.Set("FendeTra.SimpleIO.Inbox1.XML", "fromA/xml");
            B.Config.Set("FendeTra.SimpleIO.Inbox1.From", GuidA);
            B.Config.Set("FendeTra.SimpleIO.Inbox1.Mask", "*.txt");
            B.Config.Set("FendeTra.SimpleIO.Inbox", "inbox");
            B.Config.Set("FendeTra.SimpleIO.InboxXML", "inbox");
            B.Config.Set("FendeTra.SimpleIO.NumDirs", 1);
            B.Config.Set("FendeTra.SimpleIO.Directory1.Path", "outbox");
            B.Config.Set("FendeTra.SimpleIO.Directory1.To", GuidA);
            // B's mask "*" sends every file in its outbox to A.
            B.Config.Set("FendeTra.SimpleIO.Directory1.Mask", "*");
            foreach (string dir in new[] { "outbox", "archive", "inbox" })
                Directory.CreateDirectory(A.In(dir));
            foreach (string dir in new[] { "outbox", "fromA/xml", "inbox" })
                Directory.CreateDirectory(B.In(dir));
            // Both clients start only after their configs and folders are complete.
            A.Start();
            B.Start();
            // The first send/receive gets each client its certificate before any test sends files.
            A.SendReceive();
            B.SendReceive();
        }

        public ClientHost Client(string name, Guid guid)
        {
            // The client is pointed at this fixture's server port.
            ClientHost host = new ClientHost(Server.Port);
            host.Config.Set("FendeTra.CurrentUser.Name", name);
            host.Config.Set("FendeTra.CurrentUser.Guid", guid);
            host.Config.Set("FendeTra.CurrentUser.Certificate.Request", true);
            host.Config.Set("FendeTra.CurrentUser.Certificate.DN_CN", "User " + name);
            host.Config.Set("FendeTra.CurrentUser.Certificate.DN_O", "Org");
            host.Config.Set("FendeTra.CurrentUser.Certificate.DN_L", "City");
            host.Config.Set("FendeTra.CurrentUser.Certificate.DN_C", "SK");
            host.Config.Set("FendeTra.FragmentSize", 4096);
            return host;
        }

        public void Dispose()
        {
            // Clients are disposed before the server they talk to.
            A.Dispose();
            B.Dispose();
            Server.Dispose();
        }
    }

    public class ExchangeTests : IClassFixture<ExchangeFixture>
    {
        readonly ExchangeFixture f;

        public ExchangeTests(ExchangeFixture f)
        {
            this.f = f;
        }

        [Fact]
        public void FilesTravelFromOutboxToInboxAndReceiptsComeBack()
        {
            // A fixed seed gives the same 20000 bytes on every run.
            byte[] big = new byte[20000];
            new Random(3).NextBytes(big);
            File.WriteAllBytes(f.A.In("outbox/big.txt"), big);
            File.WriteAllText(f.A.In("outbox/small.txt"), "hello");
            // ".dat" does not match A's "*.txt" mask, so this file must stay.
            File.WriteAllText(f.A.In("outbox/other.dat"), "not for the mask");
            TStats before = f.A.Proxy.GetStats(), beforeB = f.B.Proxy.GetStats();
            // Receipts from earlier tests are already in the archive, so only the increase is
            // checked.
            int deliveries = Directory.GetFiles(f.A.In("archive"), "*.delivery.xml").Length;

            f.A.SendReceive();
            Assert.False(File.Exists(f.A.In("outbox/big.txt")));
            Assert.False(File.Exists(f.A.In("outbox/small.txt")));
            Assert.True(File.Exists(f.A.In("outbox/other.dat")));
            Assert.Equal(big, File.ReadAllBytes(f.A.In("archive/big.txt")));
            // Along with the archived file, small.txt has its XML stored in the archive.
            Assert.True(File.Exists(f.A.In("archive/small.txt.xml")));

            // Matches B's "*" mask, so it is sent to A in the same run in which B receives.
            File.WriteAllText(f.B.In("outbox/back.dat"), "back");
            f.B.SendReceive();
            // Sender A matches B's inbox rule, so the files land in fromA.
            Assert.Equal(big, File.ReadAllBytes(f.B.In("fromA/big.txt")));
            // Without archiving the sent file is deleted.
            Assert.False(File.Exists(f.B.In("outbox/back.dat")));
            Assert.Equal("hello", File.ReadAllText(f.B.In("fromA/small.txt")));
            XmlDocument receipt = new XmlDocument();
            receipt.Load(f.B.In("fromA/xml/small.txt.xml"));
            // The XML records the sender's GUID, which is how B's rule chose fromA.
            Assert.Equal(f.GuidA.ToString(), receipt.SelectSingleNode("/message/from/@guid").Value);
            Assert.True(File.Exists(f.B.In("fromA/xml/small.txt.sig0.xml")));

            // A's next exchange brings the delivery receipts of its two files.
            f.A.SendReceive();
            Assert.Equal(deliveries + 2, Directory.GetFiles(f.A.In("archive"), "*.delivery.xml").Length);
            // No inbox rule of A's matches: the file lands in the default inbox (inbox\\).
            Assert.Equal("back", File.ReadAllText(f.A.In("inbox/back.dat")));
            // B runs once more to finish its side of the exchange.
            f.B.SendReceive();

            TStats afterA = f.A.Proxy.GetStats(), afterB = f.B.Proxy.GetStats();
            // Two files went from A to B and one back; the byte counts exceed the big file's size
            // because they include the small file and more.
            Assert.Equal(before.FilesSent + 2, afterA.FilesSent);
            Assert.Equal(beforeB.FilesRecv + 2, afterB.FilesRecv);
            Assert.Equal(beforeB.FilesSent + 1, afterB.FilesSent);
            Assert.True(afterA.BytesSent > before.BytesSent + big.Length);
            Assert.True(afterB.BytesRecv > beforeB.BytesRecv + big.Length);
        }
    
        [Fact]
        public void FileThatCannotBeArchivedWaitsForItsRetry()
        {
            // C sends to its own GUID, so no other client is involved.
            Guid guid = Guid.NewGuid();
            using (ClientHost c = f.Client("C", guid))
            {
                c.Config.Set("FendeTra.SimpleIO.NumDirs", 1);
                c.Config.Set("FendeTra.SimpleIO.Directory1.Path", "outbox");
                c.Config.Set("FendeTra.SimpleIO.Directory1.To", guid);
                c.Config.Set("FendeTra.SimpleIO.Directory1.Mask", "*");
                c.Config.Set("FendeTra.SimpleIO.Archive", true);
                // The archive folder is never created, so moving the sent file there fails.
                c.Config.Set("FendeTra.SimpleIO.ArchiveDir", "missing");
                Directory.CreateDirectory(c.In("outbox"));
                c.Start();
                // The first run gets C its certificate before the file is placed.
                c.SendReceive();
                File.WriteAllText(c.In("outbox/kept.txt"), "kept");
                c.SendReceive();
                c.SendReceive();
                // Over the two runs the error is logged once and the file stays in the outbox.
                Assert.Equal(1, ClientHost.Count(c.Log, "Error while deleting file"));
                Assert.Equal("kept", File.ReadAllText(c.In("outbox/kept.txt")));
            }
        }

        /// <summary>
        /// Kills the client once its transaction file shows a transfer under way. The client is
        /// paused while the file is read, so that it is not killed in the middle of writing it.
        /// </summary>
        static void KillMidway(ClientHost host, string transaction)
        {
            // The check repeats until it returns true, leaving the client paused at that moment.
            ClientHost.Wait(() =>
            {
                // Stopped before reading, so the transaction file does not change underneath.
                Signal(host, "STOP");
                try
                {
                    XmlDocument xml = new XmlDocument();
                    xml.Load(host.In("transactions/" + transaction));
                    long done = long.Parse(xml.SelectSingleNode("//sizeProcessed").InnerText), total = long.Parse(xml.SelectSingleNode("//sizeTotal").InnerText);
                    // For a total of 400000 this needs 1 to 199999 bytes done; outside that range
                    // the client resumes and is checked again.
                    if (done > 0 && done < total / 2)
                        return true;
                }
                catch (Exception) { }
                Signal(host, "CONT");
                return false;
            }, transaction + " under way");
            // The client is still stopped when it is killed, so it dies at the point that was
            // read.
            host.Process.Kill();
            host.Process.WaitForExit();
        }

        static void Signal(ClientHost host, string signal)
        {
            // Uses the system kill command with -STOP or -CONT and the client's process id.
            System.Diagnostics.Process.Start("kill", "-" + signal + " " + host.Process.Id).WaitForExit();
        }

        [Fact]
        public void TransferStoppedMidwayResumesAtTheNextStart()
        {
            // Large enough that the transfer can be caught in its first half.
            byte[] big = new byte[400000];
            new Random(5).NextBytes(big);
            File.WriteAllBytes(f.A.In("outbox/resumed.txt"), big);
            // Starts the exchange without the test waiting for it, so KillMidway can watch it.
            f.A.Proxy.Wakeup();
            KillMidway(f.A, "outgoing.xml");
            // Restarted on the same folders, so the unfinished transaction file is found.
            f.A.Start();
            f.A.SendReceive();
            Assert.Contains("Recovering outgoing transaction.", f.A.Log);
            // Once resumed and completed, the outgoing transaction file is gone.
            Assert.False(File.Exists(f.A.In("transactions/outgoing.xml")));

            f.B.Proxy.Wakeup();
            KillMidway(f.B, "incoming.xml");
            f.B.Start();
            f.B.SendReceive();
            Assert.Contains("Recovering incoming transaction.", f.B.Log);
            Assert.Equal(big, File.ReadAllBytes(f.B.In("fromA/resumed.txt")));
            f.B.SendReceive();
            // A further run must not deliver the file a second time under a ".1" name.
            Assert.False(File.Exists(f.B.In("fromA/resumed.txt.1")));
            // A collects its receipt, leaving the shared clients with nothing pending.
            f.A.SendReceive();
        }

        [Fact]
        public void WithoutTheServerTheFileWaitsAndAForgedReplyIsRefused()
        {
            File.WriteAllText(f.A.In("outbox/later.txt"), "later");
            // The server is down for this send, so A's attempt must fail.
            f.Server.Stop();
            try
            {
                int failures = ClientHost.Count(f.A.Log, "Connection failed");
                f.A.SendReceive();
                Assert.Equal(failures + 1, ClientHost.Count(f.A.Log, "Connection failed"));
                // The failure is also reported through the statistics as an error code.
                Assert.Equal(ClientErrors.UnableToConnect, f.A.Proxy.GetStats().Error);
                // The file is still in the outbox, or in the transaction that goes out first at
                // the next send, when the recipient's key was known already.
                Assert.True(File.Exists(f.A.In("outbox/later.txt")) || File.Exists(f.A.In("transactions/outgoing.xml")));
            }
            finally
            {
                // Restarted in finally so later tests have a server even when an assertion fails.
                f.Server.Start();
            }
            // What went into the transaction goes out now, and its receipt comes back.
            if (File.Exists(f.A.In("transactions/outgoing.xml")))
            {
                f.A.SendReceive();
                f.B.SendReceive();
                Assert.Equal("later", File.ReadAllText(f.B.In("fromA/later.txt")));
                f.A.SendReceive();
            }
            // Removed so a file left in the outbox is not sent by a later test.
            File.Delete(f.A.In("outbox/later.txt"));

            // A server that signs with another key under the name of the real one.
            using (ServerHost forged = new ServerHost().Start())
            using (ClientHost client = new ClientHost(forged.Port))
            {
                // The forged server is restarted after its data gets the real server's ca.cer, so
                // it presents that certificate without the matching key.
                forged.Stop();
                File.Copy(Path.Combine(f.Server.Data, "ca.cer"), Path.Combine(forged.Data, "ca.cer"), true);
                forged.Start();
                client.Start();
                client.SendReceive();
                // The client refuses the reply and counts it as a failed connection.
                Assert.Contains("Verify failed", client.Log);
                Assert.Contains("Connection failed", client.Log);
            }
        }
    }
}
