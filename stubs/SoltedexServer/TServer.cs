// Stand-in for the Soltedex server, which is not part of this project and cannot be had. It is
// built on the project's own THttpServer (SoltedexHttp) and Soltedex packet classes, and does what
// the FendeTra client sends and checks: its own CA key and certificate, certificates issued for
// PKCS#10 requests, a message queue per user, fragments both ways, and messages that an operator
// puts into the folder send/ of its data folder, named <user GUID>.<message type>.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Soltedex.Http;
using Soltedex.Packet;
using Soltedex.Packet.Compression;
using Soltedex.Packet.Cryptography;

namespace Soltedex.Server
{
	public class TServer
	{
		public static readonly Guid ServerGuid = new Guid("CA761232-ED42-11CE-BACD-00AA0057B223");

		private class TIncoming
		{
			public XmlDocument Header;
			public byte[] BlockI;
			public MemoryStream BlockII = new MemoryStream();
		}

		private class TOutgoing
		{
			public byte[] BlockI;
			public byte[] BlockII;
			public string QueueEntry;
		}

		private string data;
		private X509Certificate2 certificate;
		private RSACryptoServiceProvider key;
		private TRSAPrivateKey signKey;
		private Hashtable incoming = new Hashtable();
		private Hashtable outgoing = new Hashtable();

		public static void Main(string[] args)
		{
			int port = 4880;
			string data = "serverdata";
			foreach (string arg in args)
			{
				if (arg.ToUpper().StartsWith("/PORT:"))
					port = int.Parse(arg.Substring(6));
				else if (arg.ToUpper().StartsWith("/DATA:"))
					data = arg.Substring(6);
			}
			TServer server = new TServer(data);
			Console.WriteLine("Soltedex server stand-in on 127.0.0.1:{0}, data in {1}", port, Path.GetFullPath(data));
			new THttpServer(IPAddress.Loopback, port, server.Process, server.Log).Start();
		}

		public TServer(string data)
		{
			this.data = data;
			Directory.CreateDirectory(data);
			string keyFile = Path.Combine(data, "ca.key.xml"), certFile = Path.Combine(data, "ca.cer");
			key = new RSACryptoServiceProvider(2048);
			if (File.Exists(keyFile))
			{
				key.FromXmlString(File.ReadAllText(keyFile));
				certificate = new X509Certificate2(certFile);
			}
			else
			{
				AsymmetricCipherKeyPair pair = DotNetUtilities.GetRsaKeyPair(key);
				X509Name name = new X509Name("CN=SOLTEDEX-III, O=Soltedex server stand-in");
				certificate = Issue(name, name, pair.Public, pair.Private, 10);
				File.WriteAllText(keyFile, key.ToXmlString(true));
				File.WriteAllBytes(certFile, certificate.RawData);
			}
			signKey = new TRSAPrivateKey(key, KeyID(certificate));
		}

		/// <summary>
		/// The key ID that the client gives a certificate: its serial in hex, bytes in reverse order.
		/// </summary>
		public static string KeyID(X509Certificate2 c)
		{
			string serial = c.GetSerialNumberString(), keyID = "";
			for (int i = serial.Length; i > 0; i -= 2)
				keyID += serial.Substring(i - 2, 2);
			return keyID;
		}

		private static X509Certificate2 Issue(X509Name issuer, X509Name subject, AsymmetricKeyParameter publicKey, AsymmetricKeyParameter signer, int years)
		{
			X509V3CertificateGenerator generator = new X509V3CertificateGenerator();
			generator.SetSerialNumber(new BigInteger(63, new SecureRandom()).Add(BigInteger.One));
			generator.SetIssuerDN(issuer);
			generator.SetSubjectDN(subject);
			generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
			generator.SetNotAfter(DateTime.UtcNow.AddYears(years));
			generator.SetPublicKey(publicKey);
			return new X509Certificate2(generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", signer)).GetEncoded());
		}

		private void Log(LogLevels level, TConnectionInfo info, string message)
		{
			if (level >= LogLevels.Warning)
				Console.WriteLine("{0} {1}", level, message);
		}

		private static string Value(XmlNode node, string xpath)
		{
			XmlNode n = node.SelectSingleNode(xpath);
			return n == null ? null : n.Value;
		}

		private string Folder(params string[] parts)
		{
			string path = data;
			foreach (string part in parts)
				path = Path.Combine(path, part);
			Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>
		/// A new entry of the user's queue; entries sort by the time they were made.
		/// </summary>
		private string QueueEntry(Guid user, Guid id)
		{
			return Folder("queue", user.ToString(), DateTime.UtcNow.Ticks.ToString("D20") + "-" + id);
		}

		private X509Certificate2 FindCertificate(Guid user, string keyID)
		{
			string dir = Folder("certs", user.ToString());
			if (keyID != null)
			{
				string file = Path.Combine(dir, keyID + ".cer");
				return File.Exists(file) ? new X509Certificate2(file) : null;
			}
			string[] files = Directory.GetFiles(dir, "*.cer");
			Array.Sort(files, (a, b) => File.GetLastWriteTimeUtc(a).CompareTo(File.GetLastWriteTimeUtc(b)));
			return files.Length == 0 ? null : new X509Certificate2(files[files.Length - 1]);
		}

		private void SaveCertificate(Guid user, X509Certificate2 c)
		{
			File.WriteAllBytes(Path.Combine(Folder("certs", user.ToString()), KeyID(c) + ".cer"), c.RawData);
		}

		/// <summary>
		/// Decrypts a block sent to the server, decompresses it and takes off its signatures.
		/// </summary>
		private TData Open(TData block, out TSignature[] signatures)
		{
			signatures = null;
			if (block is TEncryptedData)
				block = PacketHelper.Decrypt((TEncryptedData)block, signKey);
			if (block is TCompressedData)
				block = ((TCompressedData)block).Decompress();
			if (block is TSignedData)
			{
				signatures = ((TSignedData)block).Signatures;
				block = ((TSignedData)block).GetData();
			}
			return block;
		}

		/// <summary>
		/// Signs a block with the server's key and, once the client has a certificate, encrypts it
		/// for the client.
		/// </summary>
		private byte[] Seal(TData block, X509Certificate2 client, CompressionAlgorithms compression)
		{
			block = PacketHelper.Sign(block, THash.Create(block, HashAlgorithms.SHA256), signKey);
			block = new TCompressedData(compression, block);
			if (client != null)
				block = PacketHelper.Encrypt(block, new TRSAPublicKey((RSA)client.PublicKey.Key, KeyID(client)));
			return block.Marshal();
		}

		private TOutgoing Message(string type, Guid to, Guid messageGuid, TData content, X509Certificate2 client)
		{
			XmlDocument message = XmlHelper.CreateXmlDocument("message");
			XmlHelper.AddElement(message, "from", null, "guid=" + ServerGuid, "name=SOLTEDEX Main server");
			XmlHelper.AddElement(message, "to", null, "guid=" + to);
			XmlHelper.AddElement(message, "datetime-created", null, "tick=" + DateTime.UtcNow.Ticks);
			XmlHelper.AddElement(message, "messagedata", null, "guid=" + messageGuid);
			XmlHelper.AddElement(message, "priority", null, "value=0");
			XmlHelper.AddElement(message, "type", null, "messagetype=" + type);
			TOutgoing result = new TOutgoing();
			result.BlockI = Seal(new TXmlData(message), client, CompressionAlgorithms.GZip);
			if (content != null)
				result.BlockII = Seal(content, client, CompressionAlgorithms.GZip);
			return result;
		}

		private static TXmlData CertData(X509Certificate2 c)
		{
			XmlDocument xml = XmlHelper.CreateXmlDocument("data");
			XmlHelper.AddElement(xml, "certdata", Convert.ToBase64String(c.RawData), "format=PKCS7", "encoding=base64");
			return new TXmlData(xml);
		}

		public TPacket Process(TPacket request)
		{
			lock (this)
			{
				XmlDocument header = null;
				X509Certificate2 client = null;
				try
				{
					TSignature[] signatures;
					TData data = Open(TData.ParseData(request.MessageHeader), out signatures);
					header = ((TXmlData)data).Data;
					Guid sender = new Guid(Value(header, "/service/sender/@guid"));
					if (signatures != null)
					{
						client = FindCertificate(sender, signatures[0].KeyID);
						if (client != null && !signatures[0].Verify(THash.Create(data, signatures[0].Digest.Algorithm), new TRSAPublicKey((RSA)client.PublicKey.Key, KeyID(client))))
							throw new TSoltedexException("Signature of the header does not verify.");
					}
					CheckHash(header, "hash-i", request.DataHeader);
					CheckHash(header, "hash-ii", request.Data);

					string service = Value(header, "/service/type/@servicetype");
					Console.WriteLine("{0} {1} from {2}", DateTime.Now.ToString("T"), service ?? Value(header, "/service/info/type/@messagetype") ?? "fragment", sender);
					if (service == "GETNEXTFRAGMENT")
						return NextFragment(header, client);
					if (service == "MESSAGEACK")
						return Acknowledge(header, client);
					return Fragment(header, request, sender, client);
				}
				catch (Exception e)
				{
					Console.WriteLine("MESSAGEFAILURE: {0}", e.Message);
					return Reply(header, "MESSAGEFAILURE", null, 0, 0, client);
				}
			}
		}

		private static void CheckHash(XmlDocument header, string name, byte[] block)
		{
			XmlNode node = header.SelectSingleNode("/service/" + name);
			if (node != null && !THash.FromXml(node).Compare(THash.Create(block, THash.FromXml(node).Algorithm)))
				throw new TSoltedexException(name + " is wrong.");
		}

		/// <summary>
		/// Builds the reply: header signed (and encrypted for the client once it has a
		/// certificate), echoing the request's packet and transaction, with the fragment of the
		/// returned block II that starts at offset and is at most maxsize long.
		/// </summary>
		private TPacket Reply(XmlDocument request, string type, TOutgoing reply, long offset, long maxsize, X509Certificate2 client)
		{
			XmlDocument header = XmlHelper.CreateXmlDocument("service");
			if (type != null)
				XmlHelper.AddElement(header, "type", null, "servicetype=" + type);
			if (request != null)
			{
				XmlHelper.AddElement(header, "origin-packet", null, "guid=" + Value(request, "/service/packet/@guid"));
				string transaction = Value(request, "/service/transaction/@guid") ?? Value(request, "/service/origin-transaction/@guid");
				if (transaction != null)
					XmlHelper.AddElement(header, "origin-transaction", null, "guid=" + transaction);
			}
			byte[] blockI = null, blockII = null;
			long total = 0;
			if (reply != null)
			{
				Guid guid = Guid.NewGuid();
				foreach (DictionaryEntry e in outgoing)
					if (e.Value == reply)
						guid = (Guid)e.Key;
				outgoing[guid] = reply;
				XmlHelper.AddElement(header, "transaction", null, "guid=" + guid);
				if (offset == 0)
					blockI = reply.BlockI;
				if (reply.BlockII != null)
				{
					total = reply.BlockII.Length;
					blockII = new byte[Math.Min(maxsize, total - offset)];
					Array.Copy(reply.BlockII, offset, blockII, 0, blockII.Length);
				}
			}
			XmlHelper.AddElement(header, "fragment", null, "offset=" + offset, "size=" + (blockII == null ? 0 : blockII.Length), "total=" + total);
			if (blockI != null)
				THash.Create(blockI, HashAlgorithms.SHA256).AddToXml(header, "hash-i");
			if (blockII != null)
				THash.Create(blockII, HashAlgorithms.SHA256).AddToXml(header, "hash-ii");
			return new TPacket(Seal(new TXmlData(header), client, CompressionAlgorithms.None), blockI, blockII);
		}

		private static long MaxSize(XmlDocument header, string xpath)
		{
			string value = Value(header, xpath);
			return value == null ? long.MaxValue : long.Parse(value);
		}

		/// <summary>
		/// A fragment of a message or service request; the last one completes it.
		/// </summary>
		private TPacket Fragment(XmlDocument header, TPacket request, Guid sender, X509Certificate2 client)
		{
			Guid transaction = new Guid(Value(header, "/service/transaction/@guid"));
			long offset = long.Parse(Value(header, "/service/fragment/@offset"));
			long size = long.Parse(Value(header, "/service/fragment/@size"));
			long total = long.Parse(Value(header, "/service/fragment/@total"));
			TIncoming message = (TIncoming)incoming[transaction];
			if (message == null)
				incoming[transaction] = message = new TIncoming();
			if (offset == 0)
			{
				message.Header = header;
				message.BlockI = request.DataHeader;
			}
			if (request.Data != null)
			{
				message.BlockII.Position = offset;
				message.BlockII.Write(request.Data, 0, request.Data.Length);
			}
			if (offset + size < total)
				return Reply(header, null, null, 0, 0, client);
			incoming.Remove(transaction);
			if (message.Header == null)
				throw new TSoltedexException("First fragment of transaction " + transaction + " is missing.");

			long maxsize = MaxSize(header, "/service/nextfragment/@maxsize");
			string service = Value(message.Header, "/service/type/@servicetype");
			if (service == "SRVCERTREQ")
				return Reply(header, null, Message("SRVCERTDATA", sender, Guid.NewGuid(), CertData(certificate), client), 0, maxsize, client);
			if (service == "GETMESSAGE")
				return GetMessage(header, sender, maxsize, client);
			if (service != null)
				throw new TSoltedexException("Unknown service " + service);

			Guid to = new Guid(Value(message.Header, "/service/to/@guid"));
			if (to != ServerGuid)
			{
				string entry = QueueEntry(to, transaction);
				File.WriteAllBytes(Path.Combine(entry, "I"), message.BlockI);
				File.WriteAllBytes(Path.Combine(entry, "II"), message.BlockII.ToArray());
				return Reply(header, "MESSAGEACK", null, 0, 0, client);
			}
			return ToServer(header, message, sender, client, maxsize);
		}

		/// <summary>
		/// A message that a client sends to the server itself.
		/// </summary>
		private TPacket ToServer(XmlDocument header, TIncoming message, Guid sender, X509Certificate2 client, long maxsize)
		{
			TSignature[] signatures;
			string type = Value(message.Header, "/service/info/type/@messagetype");
			TData content = Open(TData.ParseData(message.BlockII.ToArray()), out signatures);
			if (type == "CERTREQ")
			{
				Pkcs10CertificationRequest pkcs10 = new Pkcs10CertificationRequest(Convert.FromBase64String(((TXmlData)content).Data.SelectSingleNode("/data/certreqdata").InnerText));
				if (!pkcs10.Verify())
					throw new TSoltedexException("PKCS#10 signature does not verify.");
				X509Certificate2 issued = Issue(new X509CertificateParser().ReadCertificate(certificate.RawData).SubjectDN, pkcs10.GetCertificationRequestInfo().Subject, pkcs10.GetPublicKey(), DotNetUtilities.GetRsaKeyPair(key).Private, 2);
				SaveCertificate(sender, issued);
				string entry = QueueEntry(sender, Guid.NewGuid());
				File.WriteAllText(Path.Combine(entry, "type"), "CERTDATA");
				CertData(issued).Data.Save(Path.Combine(entry, "data.xml"));
				Console.WriteLine("Issued certificate {0} for {1}", KeyID(issued), issued.Subject);
				return Reply(header, "MESSAGEACK", Message("CERTPENDING", sender, Guid.NewGuid(), null, client), 0, maxsize, client);
			}
			if (type == "CERTREG")
			{
				SaveCertificate(sender, new X509Certificate2(Convert.FromBase64String(((TXmlData)content).Data.SelectSingleNode("/data/certdata").InnerText)));
				return Reply(header, "MESSAGEACK", null, 0, 0, client);
			}
			if (type == "CERTSEARCH")
			{
				XmlNode search = ((TXmlData)content).Data.SelectSingleNode("/data/certsearch");
				X509Certificate2 found = FindCertificate(new Guid(Value(search, "@userguid")), Value(search, "@serial"));
				if (found == null)
					throw new TSoltedexException("No certificate for " + search.OuterXml);
				return Reply(header, "MESSAGEACK", Message("CERTDATA", sender, Guid.NewGuid(), CertData(found), client), 0, maxsize, client);
			}
			if (type == "CLIENTCONFIGDATA" || type == "CLIENTLOGDATA")
			{
				string file = Path.Combine(Folder(type == "CLIENTCONFIGDATA" ? "config" : "logs"), sender + "-" + DateTime.UtcNow.Ticks + ".zip");
				File.WriteAllBytes(file, ((TBinaryData)content).ToArray());
				Console.WriteLine("Stored {0}", file);
				return Reply(header, "MESSAGEACK", null, 0, 0, client);
			}
			throw new TSoltedexException("Unknown message type " + type);
		}

		/// <summary>
		/// The oldest message queued for the user, after the operator's messages in send/ are
		/// queued.
		/// </summary>
		private TPacket GetMessage(XmlDocument header, Guid user, long maxsize, X509Certificate2 client)
		{
			foreach (string file in Directory.GetFileSystemEntries(Folder("send"), user + ".*"))
			{
				string entry = QueueEntry(user, Guid.NewGuid());
				File.WriteAllText(Path.Combine(entry, "type"), Path.GetExtension(file).Substring(1));
				if (Directory.Exists(file))
				{
					ZipOutputStream zip = new ZipOutputStream(File.Create(Path.Combine(entry, "data.zip")));
					foreach (string part in Directory.GetFiles(file, "*", SearchOption.AllDirectories))
					{
						zip.PutNextEntry(new ZipEntry(part.Substring(file.Length + 1)));
						byte[] bytes = File.ReadAllBytes(part);
						zip.Write(bytes, 0, bytes.Length);
					}
					zip.Close();
					Directory.Delete(file, true);
				}
				else
				{
					if (new FileInfo(file).Length > 0)
						File.Copy(file, Path.Combine(entry, "data.xml"));
					File.Delete(file);
				}
			}

			string[] entries = Directory.GetDirectories(Folder("queue", user.ToString()));
			if (entries.Length == 0)
				return Reply(header, "NONEWMESSAGE", null, 0, 0, client);
			Array.Sort(entries);
			string oldest = entries[0];
			TOutgoing message;
			if (File.Exists(Path.Combine(oldest, "type")))
			{
				TData content = null;
				if (File.Exists(Path.Combine(oldest, "data.xml")))
				{
					XmlDocument xml = new XmlDocument();
					xml.Load(Path.Combine(oldest, "data.xml"));
					content = new TXmlData(xml);
				}
				else if (File.Exists(Path.Combine(oldest, "data.zip")))
					content = new TBinaryData(File.ReadAllBytes(Path.Combine(oldest, "data.zip")));
				message = Message(File.ReadAllText(Path.Combine(oldest, "type")), user, new Guid(Path.GetFileName(oldest).Substring(21)), content, client);
			}
			else
			{
				message = new TOutgoing();
				message.BlockI = File.ReadAllBytes(Path.Combine(oldest, "I"));
				message.BlockII = File.ReadAllBytes(Path.Combine(oldest, "II"));
			}
			message.QueueEntry = oldest;
			return Reply(header, null, message, 0, maxsize, client);
		}

		private TPacket NextFragment(XmlDocument header, X509Certificate2 client)
		{
			TOutgoing reply = (TOutgoing)outgoing[new Guid(Value(header, "/service/origin-transaction/@guid"))];
			if (reply == null || reply.BlockII == null)
				throw new TSoltedexException("Unknown transaction.");
			return Reply(header, null, reply, long.Parse(Value(header, "/service/data/nextfragment/@offset")), MaxSize(header, "/service/data/nextfragment/@maxsize"), client);
		}

		/// <summary>
		/// The client received the message whole: it leaves the queue.
		/// </summary>
		private TPacket Acknowledge(XmlDocument header, X509Certificate2 client)
		{
			Guid transaction = new Guid(Value(header, "/service/origin-transaction/@guid"));
			TOutgoing reply = (TOutgoing)outgoing[transaction];
			if (reply == null)
				throw new TSoltedexException("Unknown transaction.");
			CheckHash(header, "data/hash-i", reply.BlockI ?? new byte[0]);
			CheckHash(header, "data/hash-ii", reply.BlockII ?? new byte[0]);
			outgoing.Remove(transaction);
			if (reply.QueueEntry != null && Directory.Exists(reply.QueueEntry))
				Directory.Delete(reply.QueueEntry, true);
			return Reply(header, "MESSAGEEOT", null, 0, 0, client);
		}
	}
}
