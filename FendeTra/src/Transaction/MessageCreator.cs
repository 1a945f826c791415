/*
 * Builds service messages and moves them to the server as signed, encrypted packets, splitting
 * large payloads into fragments that can resume after a restart. TPMessage turns a TMessage into
 * three parts: an XML message header (block III), a signed and encrypted data header (block I),
 * and data (block II). TTransaction writes these to outbox streams, which are files under a
 * per-transaction directory or memory. Transfer then sends block II in fragments through
 * PacketSender and collects the reply's fragments into inbox streams, and Complete rebuilds the
 * reply. Finish acknowledges the reply and removes the files. PacketSender adds sender, creator
 * and hash data to each header, signs and encrypts it, retries the request up to three times, and
 * checks the reply's signature, packet guid and block hashes.
 */
using System;
using System.IO;
using System.Xml;
using System.Threading;

using Soltedex;
using Soltedex.Packet;
using Soltedex.Packet.Compression;
using Soltedex.Packet.Cryptography;
using Packet = Soltedex.Packet;

namespace FendeTra.Transaction {
  public class MessageCreator {
    /// <summary>
    /// Each factory here addresses a TMessage to the server user (or, for MailDelivery, to the
    /// original sender) and stores its parameters as attributes or text under a "data" root.
    /// </summary>
    public static TMessage CertRequest(string pkcs10) {
      TMessage message = new TMessage();

      message.To = UserDirectory.GetServerUser();
      message.Type = "CERTREQ";

      XmlDocument data = XmlHelper.CreateXmlDocument("data");
      XmlHelper.AddElement(data, "certreqdata", pkcs10, "format=PKCS10", "encoding=base64");
      message.Data = new TXmlData(data);

      return message;
    }

    public static TMessage CertRegister(string base64) {
      TMessage message = new TMessage();

      message.To = UserDirectory.GetServerUser();
      message.Type = "CERTREG";

      XmlDocument data = XmlHelper.CreateXmlDocument("data");
      XmlHelper.AddElement(data, "certdata", base64, "format=PKCS7", "encoding=base64");
      message.Data = new TXmlData(data);

      return message;
    }

    public static TMessage CertSearch(Guid guid, string keyID) {
      TMessage message = new TMessage();

      message.To = UserDirectory.GetServerUser();
      message.Type = "CERTSEARCH";

      XmlDocument data = XmlHelper.CreateXmlDocument("data");
      // The serial attribute is added only when a key ID is given, so a null keyID searches by
      // user guid alone.
      if (keyID == null)
        XmlHelper.AddElement(data, "certsearch", null, "userguid=" + guid.ToString());
      else
        XmlHelper.AddElement(data, "certsearch", null, "userguid=" + guid.ToString(), "serial=" + keyID);
      message.Data = new TXmlData(data);

      return message;
    }

    public static TMessage MailDelivery(TMessage origin) {
      TMessage message = new TMessage();

      message.To = origin.From;
      message.Type = "MAILDELIVERY";
      message.OriginMessage = origin.MessageGuid;
      message.Subject = origin.Subject;

      XmlDocument data = XmlHelper.CreateXmlDocument("data");
      XmlHelper.AddElement(data, "origin-message", null, "guid=" + origin.MessageGuid);
      XmlHelper.AddElement(data, "datetime-delivered", null, "tick=" + DateTime.UtcNow.Ticks.ToString());

      // Requires the original message to carry at least one signature; its first digest is copied
      // so the sender can match the receipt to what it signed.
      origin.Signatures[0].Digest.AddToXml(data, "hash");

      message.Data = new TXmlData(data);

      return message;
    }
  }

  public class PacketSender {
    /// <summary>
    /// The header document passed in is modified in place; every element below is appended to
    /// packet.MessageHeader itself.
    /// </summary>
    public static TPPacket Send(TPPacket packet) {
      XmlDocument messageHeader = packet.MessageHeader;
      bool certreq;

      // Certificate requests skip encryption to the server and signature verification of the
      // reply; every other service type needs the server's encryption key.
      if (messageHeader.SelectSingleNode("/service/type/@servicetype") != null && messageHeader.SelectSingleNode("/service/type/@servicetype").Value == "SRVCERTREQ")
        certreq = true;
      else
        certreq = false;

      UserDirectory.GetCurrentUser().AddToXml(messageHeader, "sender");
      XmlHelper.AddElement(messageHeader, "datetime-created", null, "tick=" + DateTime.UtcNow.Ticks.ToString());
      XmlHelper.AddElement(
          messageHeader,
          "packet-creator",
          null,
          "application=FendeTra BRIRERIX s.r.o.",
          "version=" + Server.Stats.Version.ToString(),
          "osversiontext=" + Environment.OSVersion,
          "osversion=" + Environment.OSVersion.Version,
          "ostype=Windows",
          "framework=" + TMainModule.FrameworkVersion
      );

      // hash-i covers the raw data-header bytes and hash-ii the raw data bytes, so the server can
      // check blocks that travel outside the signed header.
      if (packet.DataHeader != null) {
        THash hash = THash.Create(packet.DataHeader, HashAlgorithms.SHA256);
        hash.AddToXml(messageHeader, "hash-i");
      }
      if (packet.Data != null) {
        THash hash = THash.Create(packet.Data, HashAlgorithms.SHA256);
        hash.AddToXml(messageHeader, "hash-ii");
      }

      // The reply must echo this guid in origin-packet; this is checked below to pair a response
      // with this request.
      Guid guid = Guid.NewGuid();
      XmlHelper.AddElement(messageHeader, "packet", null, "guid=" + guid.ToString());

      TData data = new TXmlData(messageHeader);

      if (UserDirectory.GetCurrentUser().GetSignKey() != null) {
        THash hash = THash.Create(data, HashAlgorithms.SHA256);
        data = PacketHelper.Sign(data, hash, UserDirectory.GetCurrentUser().GetSignKey());
      }

      // CompressionAlgorithms.None only adds the compressed-data wrapper so the layering (signed,
      // compressed, encrypted) matches what the receiver unwraps.
      data = new TCompressedData(CompressionAlgorithms.None, data);

      if(!certreq) {
        if (UserDirectory.GetServerUser().GetEncryptKey() == null) {
          throw new TSoltedexException("Server certificate not found.");
        }
        data = PacketHelper.Encrypt(data, UserDirectory.GetServerUser().GetEncryptKey());
      }
        
      // Marshalled once before the loop, so every retry resends identical bytes with the same
      // packet guid.
      byte[] b = data.Marshal();
      Packet.TPacket tPacket = new Soltedex.Packet.TPacket(b, packet.DataHeader, packet.Data);
      
      TPPacket loadedPacket = null;
      // Three attempts. After a connection failure on attempt 0 it reconnects; after one on
      // attempt 1 it first moves to the next server, then reconnects; after attempt 2 it gives up.
      // A failed reconnect ends the loop at once.
      for (int i = 0; i < 3; i++) {
        try {
          DateTime start = DateTime.Now;

          Packet.TPacket outPacket = Server.Connection.Request(tPacket, ClientConfig.Timeout);

          // Statistics are updated only when a reply arrives; a null reply skips straight to the
          // next attempt without reconnecting.
          if (outPacket != null) {
            Server.Stats.TotalTransferMilliseconds += (DateTime.Now - start).TotalMilliseconds;
            Server.Stats.BytesSent += tPacket.SizeOf;
            Server.Stats.BytesRecv += outPacket.SizeOf;
          }

          if (outPacket == null) {
            continue;
          }

          // The reply is unwrapped in reverse order: decrypt, decompress, then strip the
          // signature. If decryption leaves it encrypted, no matching private key was available.
          TData responseData = TData.ParseData(outPacket.MessageHeader);
          if (responseData is TEncryptedData) {
            responseData = DataHelper.Decrypt((TEncryptedData)responseData);
            if (responseData is TEncryptedData) {
              throw new TSoltedexException("No key to decrypt with!");
            }
          }
          if (responseData is TCompressedData)
            responseData = ((TCompressedData)responseData).Decompress();
          if (responseData is TSignedData) {
            TSignedData signedData = (TSignedData)responseData;
            responseData = signedData.GetData();
            if(!certreq) {
              if(!DataHelper.Verify(responseData, signedData.Signatures, UserDirectory.GetServerUser())) {
                throw new TSoltedexException("Cannot verify signature - no verify keys found.");
              }
            }
          }
          else {
            messageHeader = ((TXmlData)responseData).Data;
            throw new TSoltedexException("Block III of reply is not signed! Header of received message: " + messageHeader.InnerXml + " Header of sent message: " + packet.MessageHeader.InnerXml);
          }

          messageHeader = ((TXmlData)responseData).Data;

          if (guid != new Guid(messageHeader.SelectSingleNode("/service/origin-packet/@guid").Value)) {
            throw new TSoltedexException("origin-packet != packet.");
          }
          // Reply hashes use whatever algorithm the reply header names, and a block that is
          // present must match its hash-i or hash-ii entry.
          if (outPacket.DataHeader != null || outPacket.Data != null) {
            if (outPacket.DataHeader != null) {
              THash expected = THash.FromXml(messageHeader.SelectSingleNode("/service/hash-i"));
              THash actual = THash.Create(outPacket.DataHeader, expected.Algorithm);
              if (!actual.Compare(expected)) {
                throw new TSoltedexException("hash-i is wrong.");
              }
            }
            if (outPacket.Data != null) {
              THash expected = THash.FromXml(messageHeader.SelectSingleNode("/service/hash-ii"));
              THash actual = THash.Create(outPacket.Data, expected.Algorithm);
              if (!actual.Compare(expected)) {
                throw new TSoltedexException("hash-ii is wrong.");
              }
            }
          }

          loadedPacket = new TPPacket(messageHeader, outPacket.DataHeader, outPacket.Data);
          break;
        }
        catch (TConnectionSoltedexException e) {
          Log.Write(LogLevels.ERROR, "Error while trying to send packet - {0}. {1}.", e.Message, i < 2 ? "Retrying." : "Giving up.");
          if (i < 2) {
            try {
              if (i > 0)
                Server.TryNext();
              Server.Reconnect();
            } catch {
              Log.Write(LogLevels.ERROR, "Error while trying to reconnect");
              break;
            }
          }
        }
        catch (ThreadAbortException) {
        }
        catch (Exception e) {
          Log.Write(LogLevels.ERROR, "Error while trying to send packet - {0}. {1}.", e.Message, i < 2 ? "Retrying." : "Giving up.");
        }
      }

      // Reached when all three attempts failed or reconnecting failed; callers see a connection
      // exception either way.
      if (loadedPacket == null)
        throw new TConnectionSoltedexException("Unable to send packet.");

      return loadedPacket;
    }
  }

  /// <summary>
  /// Holds the three parts of a message: DataHeader (block I), Data (block II) and MessageHeader
  /// (the plain routing header, block III).
  /// </summary>
  public class TPMessage {
    public TData DataHeader;
    public TData Data;
    public XmlDocument MessageHeader;

    /// <summary>
    /// Builds two XML documents. MessageHeader stays readable for routing. The "message" document
    /// is copied into MessageHeader's info element for subaddr, message guid, subject, origin
    /// message and type, and it becomes the data header that is signed and encrypted for the
    /// recipient.
    /// </summary>
    public TPMessage(TMessage message) {
      MessageHeader = XmlHelper.CreateXmlDocument("service");
      message.From.AddToXml(MessageHeader, "from");
      message.To.AddToXml(MessageHeader, "to");

      XmlHelper.AddElement(MessageHeader, "priority", null, "value=0");

      XmlElement info = XmlHelper.AddElement(MessageHeader, "info");

      XmlDocument data = XmlHelper.CreateXmlDocument("message");
      message.From.AddToXml(data, "from");
      XmlElement to = message.To.AddToXml(data, "to");
      // The sub-address goes both on the encrypted "to" element and into the readable info
      // section.
      if (message.SubAddr != null) {
        to.SetAttribute("subaddr", message.SubAddr);
        XmlHelper.AddElement(MessageHeader, info, "to", null, "subaddr=" + message.SubAddr);
      }
      XmlHelper.AddElement(data, "datetime-created", null, "tick=" + message.DateTimeCreated.Ticks.ToString());
      XmlHelper.AddElement(data, "messagedata", null, "guid=" + message.MessageGuid.ToString());
      XmlHelper.AddElement(MessageHeader, info, "messagedata", null, "guid=" + message.MessageGuid.ToString());
      if (message.Subject != null) {
        XmlHelper.AddElement(data, "subject", message.Subject);
        XmlHelper.AddElement(MessageHeader, info, "subject", message.Subject);
      }
      XmlHelper.AddElement(data, "source");
      XmlHelper.AddElement(data, "destination");
      if (message.Type == "MAIL") {
        XmlHelper.AddElement(data, "deliveryaction");

        // The maildata element is added only when MAIL has XML content or a type; MailDataXml is
        // inserted as raw inner XML.
        if (message.MailDataXml != null || message.MailDataType != null) {
          XmlElement maildata = data.CreateElement("maildata");
          if (message.MailDataType != null)
            maildata.SetAttribute("type", message.MailDataType);
          if (message.MailDataXml != null)
            maildata.InnerXml = message.MailDataXml;
          data.DocumentElement.AppendChild(maildata);
        }
      }
      // Only these four reply-like types carry the guid of the message they refer to.
      if (message.Type == "MAILDELIVERY" || message.Type == "MAILPROCESS" || message.Type == "MAILFAILURE" || message.Type == "MAILPROCESSERROR") {
        XmlHelper.AddElement(data, "origin-message", null, "guid=" + message.OriginMessage.ToString());
        XmlHelper.AddElement(MessageHeader, info, "origin-message", null, "guid=" + message.OriginMessage.ToString());
      }

      XmlHelper.AddElement(data, "priority", null, "value=0");
      XmlHelper.AddElement(data, "type", null, "messagetype=" + message.Type);
      XmlHelper.AddElement(MessageHeader, info, "type", null, "messagetype=" + message.Type);

      DataHeader = new TXmlData(data);

      // Existing signatures are kept by wrapping the data as already signed. Otherwise the data is
      // signed with the current user's key when one exists, or left unsigned.
      if (message.Signatures != null) {
        Data = new TSignedData(message.Data, message.Signatures);
      }
      else {
        if (UserDirectory.GetCurrentUser().HasSignKey) {
          Packet.THash hash = Packet.THash.Create(message.Data, HashAlgorithms.SHA256);
          Data = Packet.PacketHelper.Sign(message.Data, hash, UserDirectory.GetCurrentUser().GetSignKey());
        }
        else {
          Data = message.Data;
        }
      }

      if (DataHeader != null && UserDirectory.GetCurrentUser().HasSignKey) {
        THash hash = THash.Create(DataHeader, HashAlgorithms.SHA256);
        DataHeader = PacketHelper.Sign(DataHeader, hash, UserDirectory.GetCurrentUser().GetSignKey());
      }

      // Both blocks are encrypted to the recipient's key, not the server's; the server sees only
      // MessageHeader in clear.
      if (DataHeader != null)
        DataHeader = encrypt(DataHeader, message.To.GetEncryptKey());

      if (Data != null)
        Data = encrypt(Data, message.To.GetEncryptKey());
    }

    /// <summary>
    /// Wraps already-prepared parts without signing or encrypting; Complete uses it for received
    /// replies.
    /// </summary>
    public TPMessage(XmlDocument messageHeader, TData dataHeader, TData data) {
      DataHeader = dataHeader;
      Data = data;
      MessageHeader = messageHeader;
    }

    /// <summary>
    /// Already encrypted data is returned untouched, so signatures wrapped from an earlier pass are
    /// not encrypted twice. Otherwise the data is GZip-compressed before encryption.
    /// </summary>
    private TData encrypt(TData data, TPublicKey encryptKey) {
      if (data is TEncryptedData) return data;
      else {
        data = new TCompressedData(CompressionAlgorithms.GZip, data);
        data = PacketHelper.Encrypt(data, encryptKey);
      }
      return data;
    }
  }

  /// <summary>
  /// Wire form of a message: XML header plus the data header and data as raw bytes, either of which
  /// may be null.
  /// </summary>
  public class TPPacket {
    public byte[] DataHeader;
    public byte[] Data;
    public XmlDocument MessageHeader;

    public TPPacket(XmlDocument messageHeader, byte[] dataHeader, byte[] data) {
      DataHeader = dataHeader;
      Data = data;
      MessageHeader = messageHeader;
    }
  }

  /// <summary>
  /// TTransaction - one transaction
  /// </summary>
  public class TTransaction {
    /// <summary>
    /// One stream per block, used once for the outgoing message (outbox) and once for the reply
    /// (inbox).
    /// </summary>
    struct SStreams {
      public Stream DataHeader;
      public Stream Data;
      public Stream MessageHeader;
    }

    /// <summary>
    /// Transfer moves from Sending to Receiving. Finishing is set only by Finish(true), and
    /// Completed reports only that state.
    /// </summary>
    public enum TransactionStates {
      Sending = 0, Receiving = 1, Completing = 2, Finishing = 3
    }

    /// <summary>
    /// Serialized with XmlSerializer after each step, so a reloaded transaction resumes from state
    /// and sizeProcessed. sizeTotal and sizeProcessed count block II bytes, first outgoing and then
    /// incoming.
    /// </summary>
    public struct STransactionInfo {
      public TransactionStates state;
      public long sizeTotal, sizeProcessed;
      public bool containsDataHeader, containsData;
      public string filesPath;
      public bool persistent;
      public Guid sendGuid, replyGuid;
    }

    private string fileName;
    private SStreams inbox, outbox;
    public Stream DecryptStream;
    private STransactionInfo info;

    public bool Completed {
      get { return info.state == TransactionStates.Finishing; }
    }
    /// <summary>
    /// Gives the length of the next block II fragment from offset. With sizeTotal 250000 and a
    /// FragmentSize of 100000, offsets 0, 100000 and 200000 give 100000, 100000 and 50000. The cast
    /// is within int range because the result never exceeds FragmentSize.
    /// </summary>
    private int fragmentSize(long offset) {
      if (info.sizeTotal - offset > ClientConfig.FragmentSize) { 
        return ClientConfig.FragmentSize;
      }
      else {
        return (int)(info.sizeTotal - offset);
      }
    }

    /// <summary>
    /// Marshals the blocks into the outbox streams. sizeTotal is the marshalled length of block II,
    /// or 0 when there is no data.
    /// </summary>
    public void init(TPMessage message) {
      info.sizeProcessed = 0;

      if (message.DataHeader != null) {
        message.DataHeader.Marshal(new BinaryWriter(outbox.DataHeader));
        info.containsDataHeader = true;
      }
      else {
        info.containsDataHeader = false;
      }
      if (message.Data != null) {
        message.Data.Marshal(new BinaryWriter(outbox.Data));
        info.sizeTotal = outbox.Data.Length;
        info.containsData = true;
      }
      else {
        info.sizeTotal = 0;
        info.containsData = false;
      }

      message.MessageHeader.Save(outbox.MessageHeader);
      outbox.MessageHeader.Flush();
    }
    /// <summary>
    /// File names map OBlockI/IBlockI to the data header, OBlockII/IBlockII to the data and
    /// OBlockIII/IBlockIII to the message header. OpenOrCreate lets Load reopen what an earlier run
    /// wrote.
    /// </summary>
    private void openFiles() {
      outbox.DataHeader = new FileStream(Path.Combine(info.filesPath, "OBlockI"), FileMode.OpenOrCreate);
      outbox.Data = new FileStream(Path.Combine(info.filesPath, "OBlockII"), FileMode.OpenOrCreate);
      outbox.MessageHeader = new FileStream(Path.Combine(info.filesPath, "OBlockIII"), FileMode.OpenOrCreate);

      DecryptStream = new FileStream(Path.Combine(info.filesPath, "IBlockII.dec"), FileMode.OpenOrCreate);
      inbox.DataHeader = new FileStream(Path.Combine(info.filesPath, "IBlockI"), FileMode.OpenOrCreate);
      inbox.Data = new FileStream(Path.Combine(info.filesPath, "IBlockII"), FileMode.OpenOrCreate);
      inbox.MessageHeader = new FileStream(Path.Combine(info.filesPath, "IBlockIII"), FileMode.OpenOrCreate);
    }

    /// <summary>
    /// Persistent variant: blocks live in a directory named after the send guid under path, and
    /// state is saved to fileName.
    /// </summary>
    public TTransaction(TPMessage message, string fileName, string path) {
      info.state = TransactionStates.Sending;

      this.fileName = fileName;
      
      info.persistent = true;
      info.sendGuid = Guid.NewGuid();
      info.filesPath = Path.Combine(path, info.sendGuid.ToString());
      Directory.CreateDirectory(info.filesPath);
      
      try {
        openFiles();
        init(message);
        save();
      }
      catch {
        Finish(false);
        throw;
      }
    }

    /// <summary>
    /// In-memory variant: nothing is saved, and Finish deletes no files.
    /// </summary>
    public TTransaction(TPMessage message) {
      info.state = TransactionStates.Sending;

      info.persistent = false;
      info.sendGuid = Guid.NewGuid();

      outbox.DataHeader = new MemoryStream();
      outbox.Data = new MemoryStream();
      outbox.MessageHeader = new MemoryStream();
      DecryptStream = new MemoryStream();
      inbox.DataHeader = new MemoryStream();
      inbox.Data = new MemoryStream();
      inbox.MessageHeader = new MemoryStream();

      init(message);
    }
    private void save() {
      if (info.persistent) {
        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(STransactionInfo));
        FileStream stream = new FileStream(fileName, FileMode.Create);
        try {
          serializer.Serialize(stream, info);
        }
        finally {
          stream.Close();
        }
      }
    }
    /// <summary>
    /// Used only by Load, which fills info from the saved state file.
    /// </summary>
    private TTransaction() {

    }
    /// <summary>
    /// Restores a saved transaction and reopens its block files; persistent is forced true so later
    /// steps keep saving.
    /// </summary>
    public static TTransaction Load(string fileName) {
      System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(STransactionInfo));
      TTransaction transaction = new TTransaction();

      FileStream stream = new FileStream(fileName, FileMode.Open);
      try {
        transaction.info = (STransactionInfo)serializer.Deserialize(stream);
      }
      catch {
        throw;
      }
      finally {
        stream.Close();
      }

      transaction.fileName = fileName;
      transaction.info.persistent = true;
      transaction.openFiles();

      return transaction;
    }

    /// <summary>
    /// Sends block II fragment by fragment. Only the first fragment (sizeProcessed 0) carries the
    /// data header and the stored message header. Later fragments carry a fresh "service" header
    /// with just transaction and fragment elements.
    /// </summary>
    private bool Send() {
      TPPacket tpPacket = null;
      while (true) {
        byte[] dataHeader = null;
        if (info.sizeProcessed == 0) {
          if (info.containsDataHeader) {
            dataHeader = new byte[outbox.DataHeader.Length];
            outbox.DataHeader.Seek(0, SeekOrigin.Begin);
            outbox.DataHeader.Read(dataHeader, 0, dataHeader.Length);
          }
        }

        byte[] data = null;
        int size = 0;
        if (info.containsData) {
          data = new byte[fragmentSize(info.sizeProcessed)];
          outbox.Data.Seek(info.sizeProcessed, SeekOrigin.Begin);
          outbox.Data.Read(data, 0, data.Length);
          size = data.Length;
        }
 
        XmlDocument messageHeader = null;
        if (info.sizeProcessed == 0) {
          messageHeader = new XmlDocument();
          outbox.MessageHeader.Seek(0, SeekOrigin.Begin);
          messageHeader.Load(outbox.MessageHeader);
        }
        else {
          messageHeader = XmlHelper.CreateXmlDocument("service");
        }
        XmlHelper.AddElement(messageHeader, "transaction", null, "guid=" + info.sendGuid.ToString());
        XmlHelper.AddElement(
            messageHeader,
            "fragment",
            null,
            "offset=" + info.sizeProcessed.ToString(),
            "size=" + size.ToString(),
            "total=" + info.sizeTotal.ToString()
        );
        // Marks the last fragment and tells the server the largest fragment it may return. With no
        // data, size and sizeTotal are both 0, so the single packet is also the last.
        if(info.sizeProcessed + size == info.sizeTotal) {
          XmlHelper.AddElement(messageHeader, "nextfragment", null, "maxsize=" + ClientConfig.FragmentSize);
        }

        TPPacket packet = new TPPacket(messageHeader, dataHeader, data);
        tpPacket = PacketSender.Send(packet);

        info.sizeProcessed += size;

        // Progress is saved only between fragments. After the last one the reply is stored first,
        // and then state is saved as Receiving.
        if (info.sizeProcessed < info.sizeTotal) {
          save();
        }

        // Only the reply to the last fragment is kept in tpPacket and processed below.
        if (info.sizeProcessed >= info.sizeTotal) break;
      }

      if (tpPacket.DataHeader != null) {
        inbox.DataHeader.Seek(0, SeekOrigin.Begin);
        inbox.DataHeader.Write(tpPacket.DataHeader, 0, tpPacket.DataHeader.Length);
        inbox.DataHeader.Flush();
        info.containsDataHeader = true;
      }
      else {
        info.containsDataHeader = false;
      }
      inbox.MessageHeader.Seek(0, SeekOrigin.Begin);
      tpPacket.MessageHeader.Save(inbox.MessageHeader);
      inbox.MessageHeader.Flush();

      // sizeProcessed now counts received bytes. The reply carries the first fragment of its data,
      // and fragment/@total gives the full reply length for Receive.
      info.sizeProcessed = 0;
      if (tpPacket.Data != null) {
        inbox.Data.Seek(0, SeekOrigin.Begin);
        inbox.Data.Write(tpPacket.Data, 0, tpPacket.Data.Length);
        inbox.Data.Flush();
        info.sizeProcessed += tpPacket.Data.Length;
        info.containsData = true;
      }
      else {
        info.containsData = false;
      }

      XmlDocument xml = tpPacket.MessageHeader;
      info.sizeTotal = long.Parse(xml.DocumentElement.SelectSingleNode("/service/fragment/@total").Value);
      // The server's transaction guid is needed to request further fragments; the reply must also
      // name this transaction's send guid as its origin.
      if(xml.DocumentElement.SelectSingleNode("/service/transaction/@guid") != null)
        info.replyGuid = new Guid(xml.DocumentElement.SelectSingleNode("/service/transaction/@guid").Value);
      if (info.sendGuid != new Guid(xml.SelectSingleNode("/service/origin-transaction/@guid").Value)) {
        throw new TSoltedexException("origin-transaction != transaction.");
      }

      info.state = TransactionStates.Receiving;
      save();

      return true;
    }
    /// <summary>
    /// Requests the reply's remaining block II fragments by offset. For example, total 250000 with
    /// 100000 already received asks for offset 100000, then 200000. Each fragment is written at its
    /// offset and saved, so a restart continues where it stopped.
    /// </summary>
    private bool Receive() {
      while (info.sizeProcessed < info.sizeTotal) {
        XmlDocument messageHeader = XmlHelper.CreateXmlDocument("service");
        XmlHelper.AddElement(messageHeader, "type", null, "servicetype=GETNEXTFRAGMENT");
        XmlHelper.AddElement(messageHeader, "origin-transaction", null, "guid=" + info.replyGuid.ToString());
        XmlElement data = XmlHelper.AddElement(messageHeader, "data");
        XmlHelper.AddElement(messageHeader, data, "nextfragment", null, "offset=" + info.sizeProcessed.ToString(), "maxsize=" + ClientConfig.FragmentSize);

        TPPacket packet = new TPPacket(messageHeader, null, null);
        TPPacket tpPacket = PacketSender.Send(packet);

        if (tpPacket.MessageHeader.SelectSingleNode("/service/type/@servicetype") != null && tpPacket.MessageHeader.SelectSingleNode("/service/type/@servicetype").Value == "MESSAGEFAILURE") {
          throw new TSoltedexException("Server returned MESSAGEFAILURE.");
        }
        if (info.replyGuid != new Guid(tpPacket.MessageHeader.SelectSingleNode("/service/transaction/@guid").Value)) {
          throw new TSoltedexException("transaction != origin-transaction");
        }
        if (tpPacket.Data == null) {
          throw new TSoltedexException("No data in fragment.");
        }

        inbox.Data.Seek(info.sizeProcessed, SeekOrigin.Begin);
        inbox.Data.Write(tpPacket.Data, 0, tpPacket.Data.Length);
        inbox.Data.Flush();
        info.sizeProcessed += tpPacket.Data.Length;

        save();
      }

      return true;
    }

    /// <summary>
    /// A reloaded transaction skips phases already done: in Receiving state only the remaining
    /// fragments are fetched.
    /// </summary>
    public bool Transfer() {
      if (info.state == TransactionStates.Sending)
        if (!Send()) return false;

      if (info.state == TransactionStates.Receiving)
        if (!Receive()) return false;

      return true;
    }

    public TPMessage Complete() {
      TData dataHeader = null;
      if (info.containsDataHeader) {
        inbox.DataHeader.Seek(0, SeekOrigin.Begin);
        dataHeader = TData.ParseData(new BinaryReader(inbox.DataHeader));
      }
      TData data = null;
      if (info.containsData) {
        inbox.Data.Seek(0, SeekOrigin.Begin);
        data = TData.ParseData(new BinaryReader(inbox.Data));
      }

      XmlDocument messageHeader = new XmlDocument();
      inbox.MessageHeader.Seek(0, SeekOrigin.Begin);
      messageHeader.Load(inbox.MessageHeader);

      return new TPMessage(messageHeader, dataHeader, data);
    }

    /// <summary>
    /// Each stream is closed in its own try, so one failure does not leave the rest open.
    /// </summary>
    public void Close() {
      try {
        inbox.Data.Close();
      } catch { }
      try {
        inbox.DataHeader.Close();
      } catch { }
      try {
        inbox.MessageHeader.Close();
      } catch { }
      try {
        DecryptStream.Close();
      } catch { }
      try {
        outbox.Data.Close();
      } catch { }
      try {
        outbox.DataHeader.Close();
      } catch { }
      try {
        outbox.MessageHeader.Close();
      } catch { }
    }

    /// <summary>
    /// With acknowledge, the state is saved as Finishing first. A MESSAGEACK with hashes of the
    /// received blocks is then sent, and the server must answer MESSAGEEOT.
    /// </summary>
    public void Finish(bool acknowledge) {
      if (acknowledge) {
        Log.Write(LogLevels.INFO, "Finishing transaction.");
        try {
          info.state = TransactionStates.Finishing;
          save();

          XmlDocument messageHeader = XmlHelper.CreateXmlDocument("service");
          XmlHelper.AddElement(messageHeader, "type", null, "servicetype=MESSAGEACK");
          XmlHelper.AddElement(messageHeader, "origin-transaction", null, "guid=" + info.replyGuid.ToString());
          XmlElement data = XmlHelper.AddElement(messageHeader, "data");
          
          inbox.DataHeader.Seek(0, SeekOrigin.Begin);
          Packet.THash.Create(inbox.DataHeader, HashAlgorithms.SHA256).AddToXml(messageHeader, data, "hash-i");
          inbox.Data.Seek(0, SeekOrigin.Begin);
          Packet.THash.Create(inbox.Data, HashAlgorithms.SHA256).AddToXml(messageHeader, data, "hash-ii");

          TPPacket packet = new TPPacket(messageHeader, null, null);
          TPPacket tpPacket = PacketSender.Send(packet);

          if (tpPacket.MessageHeader.SelectSingleNode("/service/type/@servicetype").Value != "MESSAGEEOT") {
            throw new TSoltedexException("Server should return MESSAGEEOT, but it returned: " + tpPacket.MessageHeader.InnerXml);
          }
        }
        catch (TConnectionSoltedexException) {
          throw;
        }
        catch (System.Threading.ThreadAbortException) {
        }
        catch (Exception e) {
          Log.Write(LogLevels.ERROR, "Can't acknowledge transaction {0}.", e.ToString());
        }
      }

      // Persistent transactions then remove their block directory and state file, ignoring errors.
      Close();
      if (info.persistent) {
        try {
          Directory.Delete(info.filesPath, true);
        } catch { }
        try {
          File.Delete(fileName);
        } catch { }
      }
    }

    public void Finish() {
      Finish(false);
    }
  }
}
