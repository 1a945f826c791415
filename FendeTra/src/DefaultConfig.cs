/*
 * Builds the configuration used before any config file is applied: TClient.Start takes this
 * TConfig and loads the file over it. Every key that ClientConfig.Load reads without a fallback
 * gets a value here, with the type Load casts it to, so Load succeeds even when no file exists.
 */
using System;

namespace FendeTra
{
	/// <summary>
	/// Default client configuration
	/// </summary>
	public abstract class DefaultConfig
	{
		/// <summary>
		/// Return default configuration
		/// </summary>
		/// <returns>Configuration</returns>
		public static TConfig GetConfig()
		{
			TConfig result = new TConfig();

			result.Set("FendeTra.Remoting.Port", 4747);
			// This count must match the numbered ConnectionString keys below, since Load reads
			// keys 1 through this count.
			result.Set("FendeTra.Server.NumConnections", 2);
			result.Set("FendeTra.Server.ConnectionString1", "http://203.0.113.37:80");
			result.Set("FendeTra.Server.ConnectionString2", "http://203.0.113.42:80");
			result.Set("FendeTra.Server.Queue", "Soltedex.Server.MainFront");
			result.Set("FendeTra.Server.Timeout", 30000);
			result.Set("FendeTra.ConfigSent", true);
			result.Set("FendeTra.Server.Name", "SOLTEDEX Main server");
			result.Set("FendeTra.Server.Guid", new Guid("CA761232-ED42-11CE-BACD-00AA0057B223"));
			result.Set("FendeTra.Server.RAS.Dialup", false);
			// ClientConfig.Load does not read the RAS or Scheduler keys.
			result.Set("FendeTra.Scheduler.NumEntries", 0);
			// With directory counts of zero, Load reads no per-directory keys, so none are set
			// here.
			result.Set("FendeTra.SimpleIO.NumDirs", 0);
			result.Set("FendeTra.SimpleIO.Archive", false);
			result.Set("FendeTra.SimpleIO.ArchiveDir", "");
			result.Set("FendeTra.SimpleIO.Inbox", "inbox\\");
			result.Set("FendeTra.SimpleIO.InboxXML", "inbox\\");
			result.Set("FendeTra.SimpleIO.NumInbox", 0);
			result.Set("FendeTra.FragmentSize", 65536);
			result.Set("FendeTra.CurrentUser.Certificate.DN_CN", "");
			result.Set("FendeTra.CurrentUser.Certificate.DN_O", "");
			result.Set("FendeTra.CurrentUser.Certificate.DN_L", "");
			result.Set("FendeTra.CurrentUser.Certificate.DN_C", "");
			result.Set("FendeTra.RelativePath", "");
			result.Set("FendeTra.CurrentUser.Name", "");
			result.Set("FendeTra.CurrentUser.Guid", Guid.Empty);
			result.Set("FendeTra.CurrentUser.Certificate.Exportable", false);
			result.Set("FendeTra.CurrentUser.Certificate.Request", false);
			result.Set("FendeTra.CurrentUser.Certificate.KeySize", 1024);
			result.Set("FendeTra.SendConfig", true);
			result.Set("FendeTra.SendLogs", true);
			result.Set("FendeTra.AutoUpdates", true);
			return result;
		}
	}
}
