/*
 * Exposes a running client to another process through .NET remoting: commands are forwarded to the
 * wrapped TClient, and queries read the global Config, ClientConfig, Server stats, RAS phonebook
 * entries or the file system. The two XML getters return documents as serialized strings rather
 * than XmlDocument objects. They fall back to an empty root element whenever loading fails, so
 * callers always get parseable XML.
 */
using System;

using System.IO;
using System.Xml;
using Soltedex;
using FendeTra;

using Soltedex.Packet.Cryptography;
using FendeTra.Ras;
using FendeTra.Certificates;

namespace GalvoNor {
  public class TClientProxy : MarshalByRefObject, IClientProxy {
    private TClient client;

    public TClientProxy(TClient client) {
      this.client = client;
    }

    public void Exit() {
      client.Exit();
    }

    public void Wakeup() {
      client.Wakeup();
    }

    public void Restart() {
      client.Restart();
    }

    public string[] GetConnections() {
      return RasEntry.GetEntryNames();
    }

    public TConfig GetConfig() {
      return Config.Current;
    }

    public string GetUserList() {
      XmlDocument data = new XmlDocument();
      try {
        // Any failure here, such as a missing or malformed userlist.xml, is swallowed and replaced
        // by an empty "userlist" document.
        data.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "userlist.xml"));
      }
      catch {
        data = XmlHelper.CreateXmlDocument("userlist");
      }

      StringWriter writer = new StringWriter();
      data.Save(writer);

      return writer.ToString();
    }

    public string GetCertInfo() {
      XmlDocument data = new XmlDocument();
      try {
        // A failed lookup or GetXml call lands in the catch and yields an empty "cert" document.
        TCertificate cert = TCertificate.FindCertificateBySerial(ClientConfig.UserCertSerial);
        data = cert.GetXml();
      }
      catch {
        data = XmlHelper.CreateXmlDocument("cert");
      }

      StringWriter writer = new StringWriter();
      data.Save(writer);

      return writer.ToString();
    }

    public void SendConfig(TConfig config) {
      client.NewConfig(config);
    }

    public TStats GetStats() {
      return Server.Stats;
    }

    public void CreateDirectory(string directory) {
      Directory.CreateDirectory(directory);
    }

    public int GetUserCertStatus() {
      return ClientConfig.UserCertStatus;
    }

    public void SetUserCertStatus(int status) {
      // The new status is written to the global config first, then the whole current config is
      // pushed to the client so it picks up the change.
      Config.Set("FendeTra.CurrentUser.Certificate.Status", status);
      client.NewConfig(Config.Current);
    }

    public bool DirectoryExists(string directory) {
      return Directory.Exists(directory);
    }

    #region Nescesary for Remoting
    /// <summary>
    /// Returning null gives the remoting object an infinite lease, so it is not collected while the
    /// client runs.
    /// </summary>
    public override object InitializeLifetimeService() {
      return null;
    }
    #endregion
  }
}
