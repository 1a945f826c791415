/*
 * Runs a THttpServer on a free loopback port inside the test process and checks it against
 * THttpConnection and against raw requests. The constructor finds the port by opening and closing
 * a listener on port 0. It starts the server on a background thread that swallows SocketException
 * and sleeps 200 ms so the server is listening before a case connects; Dispose stops it. Raw sends
 * bytes over TCP, half-closes the socket and returns only the first line of the reply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Soltedex;
using Soltedex.Http;
using Soltedex.Packet;
using Xunit;

namespace FendeTra.Tests
{
    public class SoltedexHttpTests : IDisposable
    {
        readonly THttpServer server;
        readonly int port;

        public SoltedexHttpTests()
        {
            // Port 0 lets the system pick a free port, which is read back and released for the
            // server to bind.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The processor answers with the request's header reversed and its data kept.
            server = new THttpServer(IPAddress.Loopback, port, delegate (TPacket request)
            {
                // Cloning leaves the request's header as it was; for example, header 1, 2, 3 comes
                // back as 3, 2, 1.
                byte[] header = (byte[])request.MessageHeader.Clone();
                Array.Reverse(header);
                return new TPacket(header, null, request.Data);
            }, delegate { });
            new Thread(() => { try { server.Start(); } catch (SocketException) { } }) { IsBackground = true }.Start();
            Thread.Sleep(200);
        }

        public void Dispose()
        {
            server.Stop();
        }

        string Raw(string request)
        {
            using (TcpClient client = new TcpClient("127.0.0.1", port))
            {
                NetworkStream s = client.GetStream();
                byte[] b = Encoding.ASCII.GetBytes(request);
                s.Write(b, 0, b.Length);
                // Shutting down the send side marks the end of the request for a server that reads
                // to end of stream.
                client.Client.Shutdown(SocketShutdown.Send);
                return new StreamReader(s).ReadLine();
            }
        }

        [Fact]
        public void PacketPostedByTheConnectionComesBackWhole()
        {
            byte[] data = new byte[100000];
            new Random(1).NextBytes(data);
            // 100000 bytes from the fixed seed 1 give the same body on every run, and the reply
            // must carry it back byte for byte.
            TPacket reply = new THttpConnection("http://127.0.0.1:" + port + "/").Request(new TPacket(new byte[] { 1, 2, 3 }, null, data), 10000);
            Assert.Equal(new byte[] { 3, 2, 1 }, reply.MessageHeader);
            Assert.Equal(data, reply.Data);
        }

        [Fact]
        public void BadRequestsGetTheirStatus()
        {
            // Each malformed request gets its own status: a GET, a request line with no version,
            // version 2.0, and a body the server cannot use.
            Assert.Equal("HTTP/1.1 405 Method Not Allowed", Raw("GET / HTTP/1.1\r\n\r\n"));
            Assert.Equal("HTTP/1.1 400 Bad Request", Raw("POST /\r\n\r\n"));
            Assert.Equal("HTTP/1.1 505 HTTP Version not supported", Raw("POST / HTTP/2.0\r\n\r\n"));
            Assert.Equal("HTTP/1.1 400 Bad Request", Raw("POST / HTTP/1.0\r\n\r\n\x47\x00"));
            // No server of this test listens on port 1, so the failed connection has to surface as
            // TConnectionSoltedexException within the 2-second timeout.
            Assert.Throws<TConnectionSoltedexException>(() => new THttpConnection("http://127.0.0.1:1/").Request(new TPacket(new byte[] { 1 }, null, null), 2000));
        }

        [Fact]
        public void EleventhConcurrentConnectionIsRefused()
        {
            List<TcpClient> open = new List<TcpClient>();
            // Ten idle connections are held open and the sleep gives the server time to accept
            // them, so the eleventh is answered with 503.
            for (int i = 0; i < 10; i++)
                open.Add(new TcpClient("127.0.0.1", port));
            Thread.Sleep(300);
            Assert.Equal("HTTP/1.1 503 Service Unavailable", Raw("POST / HTTP/1.0\r\n\r\n"));
            foreach (TcpClient c in open)
                c.Close();
        }
    }
}
