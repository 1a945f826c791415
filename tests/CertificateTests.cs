/*
 * Drives a real client process through certificate enrolment. Requesting starts a client set to
 * request a user certificate for a subject with quotes and a comma. The first test runs a
 * send/receive with the server down and checks the request left waiting in transactions/. It then
 * starts the server and checks that the next cycle installs the certificate, removes the request
 * and records a serial and status. A third cycle must send the configuration. The second test uses
 * a country value that enrolment rejects and expects no request file at all.
 */
using System;
using System.IO;
using System.Xml;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509;
using Xunit;

namespace FendeTra.Tests
{
    public class CertificateTests
    {
        static ClientHost Requesting(int serverPort, string country)
        {
            ClientHost host = new ClientHost(serverPort);
            // A fresh Guid per run gives the client its own user identity, and the server files
            // issued certificates under it, as the lookup below shows.
            host.Config.Set("FendeTra.CurrentUser.Guid", Guid.NewGuid());
            host.Config.Set("FendeTra.CurrentUser.Certificate.Request", true);
            // The quotes in the common name do not reach the subject: the request is expected to
            // read plain "CN=Jan Novak".
            host.Config.Set("FendeTra.CurrentUser.Certificate.DN_CN", "Jan \"Novak\"");
            host.Config.Set("FendeTra.CurrentUser.Certificate.DN_O", "Firma, s.r.o.");
            host.Config.Set("FendeTra.CurrentUser.Certificate.DN_L", "Bratislava");
            host.Config.Set("FendeTra.CurrentUser.Certificate.DN_C", country);
            host.Config.Set("FendeTra.CurrentUser.Certificate.KeySize", 2048);
            // Starting from false lets the last step see the client send its configuration once it
            // holds a sign key.
            host.Config.Set("FendeTra.ConfigSent", false);
            return host.Start();
        }

        [Fact]
        public void RequestWaitsForTheServerAndTheIssuedCertificateIsInstalled()
        {
            using (ServerHost server = new ServerHost())
            using (ClientHost host = Requesting(server.Port, "SK"))
            {
                // The server is not listening yet, so this cycle ends in "Connection failed", yet
                // the request file has already been written.
                host.SendReceive();
                Assert.Contains("Connection failed", host.Log);
                Pkcs10CertificationRequest request = new Pkcs10CertificationRequest(Convert.FromBase64String(File.ReadAllText(host.In("transactions/UserCert.req"))));
                Assert.Equal("CN=Jan Novak,O=Firma\\, s.r.o.,L=Bratislava,C=SK", request.GetCertificationRequestInfo().Subject.ToString());
                Assert.Equal(2048, ((RsaKeyParameters)request.GetPublicKey()).Modulus.BitLength);

                // Only now does the server listen on the port the client was pointed at.
                server.Start();
                host.SendReceive();
                // The request file disappears once the server has answered it.
                Assert.False(File.Exists(host.In("transactions/UserCert.req")));
                TConfig config = new TConfig();
                config.Load(host.In("FendeTra.config"));
                string serial = (string)config.Get("FendeTra.CurrentUser.Certificate.Serial");
                Assert.Equal(0, config.Get("FendeTra.CurrentUser.Certificate.Status"));
                XmlDocument info = new XmlDocument();
                info.LoadXml(host.Proxy.GetCertInfo());
                Assert.Equal(serial, info.SelectSingleNode("/cert/serial").InnerText);
                Assert.Contains("CN=Jan Novak", info.SelectSingleNode("/cert/name").InnerText);
                Assert.Contains("SOLTEDEX-III", info.SelectSingleNode("/cert/issuer").InnerText);
                Assert.NotEmpty(info.SelectSingleNode("/cert/expiration").InnerText);
                // The request that waited is the one the server issued the certificate for.
                X509Certificate issued = new X509CertificateParser().ReadCertificate(File.ReadAllBytes(Path.Combine(server.Data, "certs", host.Config.Get("FendeTra.CurrentUser.Guid").ToString(), serial + ".cer")));
                // Equal public keys tie the issued certificate to the request that waited, not to
                // a request made afresh.
                Assert.Equal(request.GetPublicKey(), issued.GetPublicKey());

                // With its sign key the client now sends its configuration.
                host.SendReceive();
                config.Load(host.In("FendeTra.config"));
                Assert.Equal(true, config.Get("FendeTra.ConfigSent"));
            }
        }

        [Fact]
        public void NameThatCertEnrollRejectsLeavesNoRequest()
        {
            // Port 1 is closed, and no server is needed because making the request fails before
            // any connection matters.
            using (ClientHost host = Requesting(1, "Slovakia"))
            {
                host.SendReceive();
                Assert.Contains("Can't create PKCS10 certificate request", host.Log);
                Assert.False(File.Exists(host.In("transactions/UserCert.req")));
            }
        }
    }
}
