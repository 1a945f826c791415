/*
 * Holds a message and builds one from a received packet. The receiving constructor decrypts and
 * decompresses the header block, strips any signatures and reads the sender, recipient, type and
 * optional fields from its XML. It then checks the signatures against the sender, and does the
 * same for the optional data block. Binary data is copied into the supplied stream. Signature
 * checks are skipped only for SRVCERTDATA when serverCertificate is true.
 */
namespace FendeTra {
	using Soltedex;
	using FendeTra.Transaction;
	using FendeTra.User;
	using Soltedex.Packet;
	using System.Xml;
	using System.IO;
	using System;

	public class TMessage {
		public Guid MessageGuid;
		public TUser From;
		public TUser To;
		public string Type;
		public DateTime DateTimeCreated;
		public int Priority;
		public string SubAddr;
		public string Subject;
		public string MailDataType;
		public string MailDataXml;
		public Guid OriginMessage; // Ak sa jedna o ten isty prijem alebo odoslanie, do toho istymi transakciami ako bola MAIL tak tato je Guid v OriginMessage
		
		public TSignature[] Signatures;
		public TData Data;

		/// <summary>
		/// Sets up a new outgoing message with a fresh guid, the current user as sender and a UTC
		/// creation time.
		/// </summary>
		public TMessage() {
			MessageGuid=Guid.NewGuid();
			From=UserDirectory.GetCurrentUser();
			DateTimeCreated=DateTime.UtcNow;
		}

		/// <summary>
		/// Decrypts before decompressing, since compression sits inside the encryption. Data that
		/// is still encrypted after DataHelper.Decrypt means no key fitted, which is an error.
		/// </summary>
		private TData decrypt(TData data) {
			if (data is TEncryptedData) {
				data=DataHelper.Decrypt((TEncryptedData)data);
				if (data is TEncryptedData) {
					throw new TSoltedexException("No key to decrypt with!");
				}
			}

			
			if (data is TCompressedData)
				data=((TCompressedData)data).Decompress();
			return data;
		}

		public TMessage(TPMessage message, Stream decryptStream, bool serverCertificate=false) {
			TSignature[] sigs=null;
			TData data=message.DataHeader;
	
			// A null header block reaches the XML type check below and throws, so a header is
			// required.
			if (data != null)
				data=decrypt(message.DataHeader);
		
			if (data is TSignedData) {
				TSignedData newData=(TSignedData)data;
				sigs=newData.Signatures;
				data=newData.GetData();
			}
	
			if (!(data is TXmlData))
				throw new TSoltedexException("Block I has other type than XML.");

			XmlDocument doc=((TXmlData)data).Data;
			// FindByGuid never returns null, so an unknown sender still yields a user for the
			// signature check.
			From=UserDirectory.FindByGuid(new Guid(doc.SelectSingleNode("/message/from/@guid").Value));
			To=UserDirectory.FindByGuid(new Guid(doc.SelectSingleNode("/message/to/@guid").Value));
			Type=doc.SelectSingleNode("/message/type/@messagetype").Value;

			if (!(serverCertificate && Type=="SRVCERTDATA") && !DataHelper.Verify(data, sigs, From)) {
				throw new TSoltedexException("Block I verify failed");
			}
	
			if (doc.SelectSingleNode("/message/to/@subaddr") != null)
				SubAddr = doc.SelectSingleNode("/message/to/@subaddr").Value;
			if (doc.SelectSingleNode("/message/priority/@value") != null)
				Priority = int.Parse(doc.SelectSingleNode("/message/priority/@value").Value);
			if (doc.SelectSingleNode("/message/messagedata/@guid") != null)
				MessageGuid = new Guid(doc.SelectSingleNode("/message/messagedata/@guid").Value);
			if (doc.SelectSingleNode("/message/origin-message/@guid") != null)
				OriginMessage = new Guid(doc.SelectSingleNode("/message/origin-message/@guid").Value);
			if (doc.SelectSingleNode("/message/subject") != null)
				Subject = doc.SelectSingleNode("/message/subject").InnerText;
			if (doc.SelectSingleNode("/message/maildata/@type") != null)
				MailDataType = doc.SelectSingleNode("/message/maildata/@type").Value;
			if (doc.SelectSingleNode("/message/maildata") != null)
				MailDataXml = doc.SelectSingleNode("/message/maildata").InnerXml;
   
			// Required in ticks. A missing attribute fails with a null reference, and a
			// non-numeric one fails in long.Parse.
			DateTimeCreated=new DateTime(long.Parse(doc.SelectSingleNode("/message/datetime-created/@tick").Value));

			if (message.Data!=null)
				Data=decrypt(message.Data);
			else Data=message.Data;
	
			if (Data!=null) {
				if (Data is TSignedData) {
					// Odseparujeme datablok od signovanych dat
					Signatures=((TSignedData)Data).Signatures;
					Data=((TSignedData)Data).GetData();
				}
				
				if (!(Data is TBinaryData) && !(Data is TXmlData))
					throw new TSoltedexException("Block II must be either Binary or XML");
	
				// Copy z certifikovanych dat sa nechce pouzivat kvoli lepsiemu kopirovaniu
				if (Data is TBinaryData) {
					((TBinaryData)Data).Copy(decryptStream);
					decryptStream.Seek(0,SeekOrigin.Begin);
					Data = new TBinaryData(decryptStream);
				}
		
				if (!(serverCertificate && Type=="SRVCERTDATA") && !DataHelper.Verify(Data, Signatures, From)) {
					throw new TSoltedexException("Block II verify failed");
				}
			}
		}

		/// <summary>
		/// Only the guid is set, and every other field keeps its default, including a null From.
		/// </summary>
		public TMessage(Guid guid) {
			MessageGuid=guid;
		}
	}
}
