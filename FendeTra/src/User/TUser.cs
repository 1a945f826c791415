namespace FendeTra.User {
	using System;
	using System.Collections;
	using System.Xml;
	using Soltedex;
	using Soltedex.Packet;
	using Soltedex.Packet.Cryptography;
	using FendeTra.Certificates;
	using FendeTra.Transaction;

	/// <summary>
	/// A user of the server. Its public keys come from the server: the certificate of the user
	/// and serial asked for, in the reply to CERTSEARCH.
	/// </summary>
	public class TUser {
		private string name;
		private Guid guid;
		protected TCertificate certificate;
		private Hashtable certificates=new Hashtable();

		public TUser(string name, Guid guid) {
			this.name=name;
			this.guid=guid;
		}

		public Guid Guid {
			get {return guid;}
		}

		public XmlElement AddToXml(XmlDocument xml, string element) {
			return XmlHelper.AddElement(xml, element, null, "guid="+guid.ToString(), "name="+name);
		}

		public virtual TPublicKey GetEncryptKey() {
			if (certificate==null)
				certificate=SearchCertificate(null);
			return certificate==null ? null : certificate.GetPublicKey();
		}

		/// <summary>
		/// Returns null when the user has no certificate with this serial.
		/// </summary>
		public virtual TPublicKey GetVerifyKey(string keyID) {
			if (!certificates.ContainsKey(keyID))
				SearchCertificate(keyID);
			TCertificate c=(TCertificate)certificates[keyID];
			return c==null ? null : c.GetPublicKey();
		}

		protected virtual TCertificate SearchCertificate(string keyID) {
			return Request(new TPMessage(MessageCreator.CertSearch(guid, keyID)));
		}

		/// <summary>
		/// Sends the request and reads the certificate from the certdata of the reply.
		/// </summary>
		protected TCertificate Request(TPMessage request) {
			TTransaction trans=new TTransaction(request);
			try {
				trans.Transfer();
				TMessage reply=new TMessage(trans.Complete(), trans.DecryptStream, this is TServerUser);
				XmlNode certdata=((TXmlData)reply.Data).Data.SelectSingleNode("/data/certdata");
				if (certdata==null)
					return null;
				TCertificate c=TCertificate.CreateFromBase64String(certdata.InnerText);
				certificates[c.GetSerialNumberString()]=c;
				return c;
			}
			finally {
				trans.Finish();
			}
		}
	}

	/// <summary>
	/// The server. Its certificate is asked for with SRVCERTREQ, which goes out unencrypted; the
	/// SRVCERTDATA reply to it is the one message taken without verifying its signatures.
	/// </summary>
	public class TServerUser : TUser {
		public TServerUser() : base(ClientConfig.ServerName, ClientConfig.ServerGuid) {
		}

		protected override TCertificate SearchCertificate(string keyID) {
			XmlDocument header=XmlHelper.CreateXmlDocument("service");
			XmlHelper.AddElement(header, "type", null, "servicetype=SRVCERTREQ");
			return Request(new TPMessage(header, null, null));
		}
	}

	/// <summary>
	/// The user of this client. Its keys come from its certificates in the current user's store.
	/// </summary>
	public class TCurrentUser : TUser {
		public TCurrentUser() : base(ClientConfig.UserName, ClientConfig.UserGuid) {
			FindCertificate(null);
		}

		/// <summary>
		/// Looks the certificate up by serial, by the configured one when serial is null.
		/// </summary>
		public void FindCertificate(string serial) {
			certificate=TCertificate.FindCertificateBySerial(serial==null ? ClientConfig.UserCertSerial : serial);
		}

		public bool HasSignKey {
			get {return certificate!=null && certificate.HasPrivateKey();}
		}

		public TPrivateKey GetSignKey() {
			return HasSignKey ? certificate.GetPrivateKey() : null;
		}

		public TPrivateKey GetDecryptKey(string keyID) {
			TCertificate c=TCertificate.FindCertificateBySerial(keyID);
			return c!=null && c.HasPrivateKey() ? c.GetPrivateKey() : null;
		}

		public override TPublicKey GetEncryptKey() {
			return certificate==null ? null : certificate.GetPublicKey();
		}

		public override TPublicKey GetVerifyKey(string keyID) {
			TCertificate c=TCertificate.FindCertificateBySerial(keyID);
			return c==null ? null : c.GetPublicKey();
		}
	}
}
