/*
 * Holds the client's settings in static fields that the rest of the client reads directly. Load
 * copies them out of a TConfig by key name and overwrites every field on each call, so code that
 * changes and saves the config calls Load again to see the change. Repeated groups are stored as a
 * count key plus keys numbered from 1, which Load turns into zero-based arrays of strings,
 * SOutboxDir or SInboxDir. The certificate status is kept as an int whose values are those of
 * CertStatus.
 */
using System;

namespace FendeTra
{
	/// <summary>
	/// Outbox directory
	/// </summary>
	public struct SOutboxDir
	{
		/// <summary>
		/// Path
		/// </summary>
		public string Path;
		/// <summary>
		/// Destination GUID
		/// </summary>
		public Guid To;
		/// <summary>
		/// File mask
		/// </summary>
		public string Mask;
		/// <summary>
		/// Information file mask
		/// </summary>
		public string Info;
		/// <summary>
		/// Subdirecrory with archived files (\ = none)
		/// </summary>
		public string Archive;

		/// <summary>
		/// Construct
		/// </summary>
		/// <param name="Path">Path</param>
		/// <param name="To">To</param>
		/// <param name="Mask">Mask</param>
		/// <param name="Archive">Archive</param>
		/// <param name="Info">Info</param>
		public SOutboxDir(string Path, Guid To, string Mask, string Archive, string Info)
		{
			// The parameter order puts Archive before Info, unlike the field order; Load passes
			// its values in the parameter order.
			this.Path = Path;
			this.To = To;
			this.Mask = Mask;
			this.Info = Info;
			this.Archive = Archive;
		}
	}

	/// <summary>
	/// Inbox directory
	/// </summary>
	public struct SInboxDir
	{
		/// <summary>
		/// Path
		/// </summary>
		public string Path;
		/// <summary>
		/// Inbox information file path
		/// </summary>
		public string XML;
		/// <summary>
		/// From GUID (0 = all)
		/// </summary>
		public Guid From;
		/// <summary>
		/// File mask
		/// </summary>
		public string Mask;
		/// <summary>
		/// Information file mask
		/// </summary>
		public string InfoMask;

		/// <summary>
		/// Construct
		/// </summary>
		/// <param name="Path">Path</param>
		/// <param name="XML">Inbox information file path</param>
		/// <param name="From">From</param>
		/// <param name="Mask">Mask</param>
		/// <param name="InfoMask">InfoMask</param>
		public SInboxDir(string Path, string XML, Guid From, string Mask, string InfoMask)
		{
			this.Path = Path;
			this.XML = XML;
			this.From = From;
			this.InfoMask = InfoMask;
			this.Mask = Mask;
		}
	}


	/// <summary>
	/// State of the user's certificate: the user accepts or rejects a new one.
	/// </summary>
	public enum CertStatus
	{
		/// <summary>
		/// Load falls back to NotActivated when no status is stored for the certificate.
		/// </summary>
		NotActivated = -1,
		Undefined = 0,
		Accepted = 1,
		Rejected = 2
	}

	/// <summary>
	/// Client configuration
	/// </summary>
	public class ClientConfig
	{
		// Remoting
		public static int RemotingPort;

		// Server
		public static string[] ConnectionStrings;
		public static string Queue;
		public static int Timeout;
		/// <summary>
		/// Work sends the configuration only while this is false and SendConfig is true; TClient
		/// stores false after a certificate request or a new config, and true after a successful
		/// send.
		/// </summary>
		public static bool ConfigSent;
		public static string ServerName;
		public static Guid ServerGuid;

		// Directories
		public static SOutboxDir[] OutboxDirs;
		public static bool Archive;
		public static string ArchiveDir;
		public static string Inbox;
		public static string InboxXML;
		public static SInboxDir[] InboxDirs;

		// Advanced
		public static int FragmentSize;
		public static string UserCertDN_CN;
		public static string UserCertDN_O;
		public static string UserCertDN_L;
		public static string UserCertDN_C;
		public static string RelativePath;
		public static string UserName;
		public static Guid UserGuid;
		public static bool UserCertExportable;
		public static bool UserCertRequest;
		public static int UserCertKeySize;
		public static string UserCertSerial;
		public static int UserCertStatus;
		public static bool SendConfig;
		public static bool SendLogs;
		public static bool AutoUpdates;
		/// <summary>
		/// Not read from the config: Load always sets it to a transactions folder under the
		/// application's base directory.
		/// </summary>
		public static string TransactionsPath;

		/// <summary>
		/// Load config from object
		/// </summary>
		/// <param name="config"></param>
		public static void Load(TConfig config)
		{
			// Every cast here unboxes, so the stored value must have exactly the target type, such
			// as an int for the port; a wrong type throws, and TClient.Start reports any such
			// failure as a config load error.
			RemotingPort = (int)config.Get("FendeTra.Remoting.Port");

			// The count key sizes the array and the numbered keys fill it: a count of 2 reads
			// ConnectionString1 and ConnectionString2 into indexes 0 and 1. A count of 0 gives an
			// empty array, and a negative count makes the array creation throw.
			ConnectionStrings = new string[(int)config.Get("FendeTra.Server.NumConnections")];
			for (int i=1; i<=ConnectionStrings.Length; i++)
				ConnectionStrings[i-1] = (string)config.Get("FendeTra.Server.ConnectionString"+i);

			Queue = (string)config.Get("FendeTra.Server.Queue");
			Timeout = (int)config.Get("FendeTra.Server.Timeout");
			ConfigSent = (bool)config.Get("FendeTra.ConfigSent");
			// The second argument is passed to Get as a fallback; both fallbacks here equal the
			// values DefaultConfig sets.
			ServerName = (string)config.Get("FendeTra.Server.Name", "SOLTEDEX Main server");
			ServerGuid = (Guid)config.Get("FendeTra.Server.Guid", new Guid("CA761232-ED42-11CE-BACD-00AA0057B223"));

			// Follows the same count-then-numbered pattern as the connection strings; only Archive
			// and Info have fallbacks, both an empty string.
			OutboxDirs =
				new SOutboxDir[(int)config.Get("FendeTra.SimpleIO.NumDirs")];
			for (int i=1; i<=OutboxDirs.Length; i++)
				OutboxDirs[i-1] =  new SOutboxDir(
					(string)config.Get("FendeTra.SimpleIO.Directory"+i+".Path"),
					(Guid)config.Get("FendeTra.SimpleIO.Directory"+i+".To"),
					(string)config.Get("FendeTra.SimpleIO.Directory"+i+".Mask"),
					(string)config.Get("FendeTra.SimpleIO.Directory"+i+".Archive", ""),
					(string)config.Get("FendeTra.SimpleIO.Directory"+i+".Info", ""));
			Archive = (bool)config.Get("FendeTra.SimpleIO.Archive");
			ArchiveDir = (string)config.Get("FendeTra.SimpleIO.ArchiveDir");
			Inbox = (string)config.Get("FendeTra.SimpleIO.Inbox");
			InboxXML = (string)config.Get("FendeTra.SimpleIO.InboxXML");
			// Inbox entries use SimpleIO.Inbox followed by the number, such as
			// SimpleIO.Inbox1.Path, which is distinct from the single SimpleIO.Inbox key read just
			// above.
			InboxDirs = new SInboxDir[(int)config.Get("FendeTra.SimpleIO.NumInbox")];
			for (int i=1; i<=InboxDirs.Length; i++)
				InboxDirs[i-1] =  new SInboxDir(
					(string)config.Get("FendeTra.SimpleIO.Inbox"+i+".Path"),
					(string)config.Get("FendeTra.SimpleIO.Inbox"+i+".XML"),
					(Guid)config.Get("FendeTra.SimpleIO.Inbox"+i+".From"),
					(string)config.Get("FendeTra.SimpleIO.Inbox"+i+".Mask"),
					(string)config.Get("FendeTra.SimpleIO.Inbox"+i+".InfoMask", ""));

			FragmentSize = (int)config.Get("FendeTra.FragmentSize");
			UserCertDN_CN = (string)config.Get("FendeTra.CurrentUser.Certificate.DN_CN");
			UserCertDN_O = (string)config.Get("FendeTra.CurrentUser.Certificate.DN_O");
			UserCertDN_L = (string)config.Get("FendeTra.CurrentUser.Certificate.DN_L");
			UserCertDN_C = (string)config.Get("FendeTra.CurrentUser.Certificate.DN_C");
			RelativePath = (string)config.Get("FendeTra.RelativePath");
			UserName = (string)config.Get("FendeTra.CurrentUser.Name");
			UserGuid = (Guid)config.Get("FendeTra.CurrentUser.Guid");
			UserCertExportable = (bool)config.Get("FendeTra.CurrentUser.Certificate.Exportable");
			UserCertRequest = (bool)config.Get("FendeTra.CurrentUser.Certificate.Request");
			UserCertKeySize = (int)config.Get("FendeTra.CurrentUser.Certificate.KeySize");
			UserCertSerial = (string)config.Get("FendeTra.CurrentUser.Certificate.Serial", "");
			// A missing serial or status falls back to an empty string or to NotActivated (-1).
			UserCertStatus = (int)config.Get("FendeTra.CurrentUser.Certificate.Status", (int)CertStatus.NotActivated);
			SendConfig = (bool)config.Get("FendeTra.SendConfig");
			SendLogs = (bool)config.Get("FendeTra.SendLogs");
			AutoUpdates = (bool)config.Get("FendeTra.AutoUpdates");
			TransactionsPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "transactions");
		}
	}
}
