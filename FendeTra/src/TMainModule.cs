/*
 * Runs the client's exchange with the server. Outgoing mail is taken from the IO module, wrapped
 * in a transaction saved as outgoing.xml in the transactions directory, and sent. Incoming
 * messages are fetched with a GETMESSAGE request saved as incoming.xml and then dispatched by
 * type. A leftover outgoing.xml or incoming.xml is loaded and resumed before any new work. Receive
 * depends on ReceiveTransaction storing the reply's transaction in lastTrans, which Receive then
 * finishes or closes. Server requests can trigger SendLog, SendConfig, Upgrade or a certificate
 * request, and an applied config or upgrade sets Restart, which ends the receive loop.
 */
namespace FendeTra {
	using Soltedex;
	using FendeTra;
	using FendeTra.Transaction;
	using FendeTra.Upgrade;
	using FendeTra.User;
	using FendeTra.IO;
	using ICSharpCode.SharpZipLib.Zip;
	using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
	using Soltedex.Packet;
	using System.IO;
	using System.Xml;
	using System;
	using System.Diagnostics;
	using System.Runtime.Remoting;
	using FendeTra.Certificates;

	public class TMainModule {
		public TCertModule certModule;
		/// <summary>
		/// Set after a received config or upgrade has been applied. Receive returns as soon as it
		/// is true, and nothing in this class clears it.
		/// </summary>
		public bool Restart;
		/// <summary>
		/// Holds the defaults overlaid with a received CLIENTCONFIGDATA file, or Config.Current
		/// after a CERTDATA registration. This class only writes it.
		/// </summary>
		public TConfig newConfig;
		/// <summary>
		/// Transaction whose reply ReceiveTransaction parsed last. Receive ends it, with Finish or
		/// Close, after handling the message.
		/// </summary>
		private TTransaction lastTrans;
		/// <summary>
		/// True while the message being handled came from a resumed incoming.xml. Receive uses it
		/// to choose how a failed MAIL is ended.
		/// </summary>
		private bool recovered;
		/// <summary>
		/// Name of the last subkey of the NDP registry key, or null if it was never read
		/// successfully.
		/// </summary>
		public static string FrameworkVersion;

		private IOModule io;

		public TMainModule()
		{
			GetFrameworkVer();
			io=new SimpleIO();
			certModule=new TCertModule();
		}

		public void GetFrameworkVer() {
			try {
				// Any failure is swallowed and leaves FrameworkVersion unchanged. This covers a
				// missing key (null reference) and a key with no subkeys (index -1).
				Microsoft.Win32.RegistryKey key=Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP");
				String[] subkeynames;
			
				subkeynames=key.GetSubKeyNames();

				FrameworkVersion=subkeynames[subkeynames.Length-1];
			}
			catch {
			}
		}

		/// <summary>
		/// Requires the reply header's servicetype to be MESSAGEACK. A connection exception closes
		/// the transaction and is rethrown so the caller stops. Any other failure, including a
		/// missing ACK, finishes the transaction and is only logged, so the message is not retried.
		/// Status returns to None in every case.
		/// </summary>
		private void SendTransaction(TTransaction trans) {
			Server.Stats.Status=ClientStatus.Sending;
			try {
				trans.Transfer();
				TPMessage reply=trans.Complete();
				if (reply.MessageHeader.SelectSingleNode("/service/type/@servicetype")==null ||
					reply.MessageHeader.SelectSingleNode("/service/type/@servicetype").Value!="MESSAGEACK")
					throw new TSoltedexException("Server should have return MESSAGEACK, but didn't.");
				// Finish runs only after the ACK check has passed, so a reply without an ACK
				// reaches the generic handler instead.
				trans.Finish();
				Server.Stats.FilesSent++;
			}
			catch(System.Threading.ThreadAbortException) {
				trans.Close();
			}
			catch(TConnectionSoltedexException) {
				trans.Close();
				throw;
			}
			catch(Exception ex) {
				trans.Finish();
				Log.Write(LogLevels.ERROR,"Error while sending message: {0}",ex.ToString());
			}
			finally {
				Server.Stats.Status=ClientStatus.None;
			}
		}

		/// <summary>
		/// First resumes any outgoing.xml left by an earlier run. Then, only if the current user
		/// has a signing key, it drains the IO module one message at a time. Each message becomes a
		/// transaction saved as outgoing.xml before its source is removed, so a stop after the
		/// removal can still be recovered from that file.
		/// </summary>
		public void Send() {
			if (File.Exists(Path.Combine(ClientConfig.TransactionsPath,"outgoing.xml"))) {
				Log.Write(LogLevels.INFO,"Recovering outgoing transaction.");
				TTransaction trans=null;				
				try {
					trans=TTransaction.Load(Path.Combine(ClientConfig.TransactionsPath,"outgoing.xml"));
				}
				catch(System.Threading.ThreadAbortException) {
				}
				catch(Exception ex) {
					// An unreadable outgoing.xml is deleted so it cannot block every later Send.
					// If even the delete fails, the error is recorded and the whole Send stops.
					Log.Write(LogLevels.ERROR,"Error while recovering transaction: {0}",ex.ToString());
					try {
						File.Delete(Path.Combine(ClientConfig.TransactionsPath,"outgoing.xml"));
					}
					catch {
						Log.Write(LogLevels.ERROR,"Can't even delete outgoing.xml file! Please delete it manually.");
						Server.Stats.CurrentFile=Path.Combine(ClientConfig.TransactionsPath,"outgoing.xml");
						Server.Stats.Error=ClientErrors.DeleteFileFailed;
						return;
					}
				}
				if (trans!=null) {
					Server.Stats.CurrentFile=Path.Combine(ClientConfig.TransactionsPath,"outgoing.xml");
					SendTransaction(trans);
				}
			}

			if (UserDirectory.GetCurrentUser().HasSignKey) {
				TMessage message;
				while((message=io.GetMessage())!=null) {
					Log.Write(LogLevels.INFO,"Sending message");
					// Every message read from the IO module is sent with type MAIL, whatever Type
					// it had.
					message.Type="MAIL";
					TTransaction trans=null;
					try {
						TPMessage msg=new TPMessage(message);
						trans=new TTransaction(msg,Path.Combine(ClientConfig.TransactionsPath,"outgoing.xml"), 
							ClientConfig.TransactionsPath);
					}
					catch(TConnectionSoltedexException) {
						throw;
					}
					catch(System.Threading.ThreadAbortException) {
					}
					catch(Exception ex) {
						Log.Write(LogLevels.ERROR,"Error while creating outgoing transaction: {0}",ex.ToString());
					}
					finally {
						// Called for every fetched message, including one whose transaction could
						// not be built.
						io.Close();
					}

					if (trans != null) {
						try {
							// If the source cannot be removed, the new transaction is finished
							// without being sent and Send stops with DeleteFileFailed.
							io.Remove();
						}
						catch(System.Threading.ThreadAbortException) {
						}
						catch(Exception ex) {
							Log.Write(LogLevels.ERROR,"Error while deleting file {0}",ex.ToString());
							trans.Finish();
							Server.Stats.Error=ClientErrors.DeleteFileFailed;
							return;
						}

						SendTransaction(trans);
					}
					else {
					}
				}
			}
			else 
				Log.Write(LogLevels.ERROR,"No valid certificate for active user");
		}

		public bool CanSend() {
			// The scheduler calls this for OnlyIfSending slots. It is true when a pending
			// outgoing.xml exists or the IO module reports something to send.
			return File.Exists(Path.Combine(ClientConfig.TransactionsPath,"outgoing.xml")) || io.CanSend();
		}

		/// <summary>
		/// Extracts every file entry of the zip into dir, creating parent folders and overwriting
		/// existing files. Entries with no file-name part, such as directory entries, are skipped.
		/// Each target is resolved to a full path and must start with dir's full path, compared
		/// ignoring case, so names like ../x or rooted paths throw instead of writing elsewhere.
		/// </summary>
		public void Unzip(TBinaryData data, String dir) {
			ZipInputStream stream=new ZipInputStream(data.Stream);
			ZipEntry zipEntry;
			string baseDir=Path.GetFullPath(dir);
			if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
				baseDir+=Path.DirectorySeparatorChar;
			while((zipEntry=stream.GetNextEntry())!=null) {
				string file=Path.Combine(dir,zipEntry.Name);
				if (Path.GetFileName(zipEntry.Name)!=string.Empty) {
					file=Path.GetFullPath(file);
					if (!file.StartsWith(baseDir,StringComparison.OrdinalIgnoreCase))
						throw new TSoltedexException("Zip entry "+zipEntry.Name+" points outside of the target directory.");
					if (!System.IO.Directory.Exists(Path.GetDirectoryName(file))) 
						System.IO.Directory.CreateDirectory(Path.GetDirectoryName(file));
					FileStream fileStream=File.Create(file);
					try {
						// Reading from a ZipInputStream yields only the current entry's bytes, so
						// each file receives just its own content.
						PacketHelper.CopyStream(stream,fileStream);
					}
					finally {
						fileStream.Close();
					}
				}
			}
		}

		/// <summary>
		/// Writes each listed file as one entry at compression level 5 (on SharpZipLib's 0 to 9
		/// scale). The entry is named by the path exactly as given, so full paths are stored. On
		/// failure the partial zip is deleted and the exception rethrown.
		/// </summary>
		private void CreateZip(string zip, string[] files) {
			ZipOutputStream stream=new ZipOutputStream(File.Create(zip));
			try {
				stream.SetLevel(5);
				for (int i = 0; i < files.Length; i++) {
					FileStream fileStream=File.OpenRead(files[i]);
					try {
						ZipEntry zipEntry=new ZipEntry(files[i]);
						stream.PutNextEntry(zipEntry);
						PacketHelper.CopyStream(fileStream,stream);
					}
					finally {
						fileStream.Close();
					}
				}
				stream.Finish();
			}
			catch {
				// A partial zip would be sent as a whole one the next time.
				stream.Close();
				File.Delete(zip);
				throw;
			}
			stream.Close();
		}

		/// <summary>
		/// Zips the log and rotates the log files only when log.zip does not already exist. An
		/// existing log.zip is resent unchanged. The log is closed so the file can be zipped and
		/// moved, then reopened at the same path. log.zip is deleted only after the transfer
		/// finishes, so a failure leaves it for the next request. Exceptions reach the caller.
		/// </summary>
		public void SendLog() {
			TMessage message=new TMessage();
			message.To=UserDirectory.GetServerUser();
			message.Type="CLIENTLOGDATA";
			string zip=Path.Combine(ClientConfig.TransactionsPath,"log.zip");

			if (!File.Exists(zip)) {
				Log.Close();

				CreateZip(zip,new string[]{Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"log/FendeTra.log")});

				int i;
				// Counting down from 4 moves .4 to .5 before .3 to .4, so no file is overwritten,
				// and the old .5 is dropped first. Each step ignores failures such as a missing
				// numbered file.
				for (i=4;i>=1;i--) {
					try {
						if(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"log/FendeTra.log."+(i+1)))) 
							File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"log/FendeTra.log."+(i+1)));
						File.Move(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"log/FendeTra.log."+(i)),Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"log/FendeTra.log."+(i+1)));
					}
					catch {
					}
				}

				try {
					// The live log becomes .1 once the slot has been freed by the shift above.
					File.Move(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"log/FendeTra.log"),Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"log/FendeTra.log.1"));
				}
				catch {
				}
			
				Log.Open(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"log/FendeTra.log"));
			}

			// The file stream is closed once the transaction is built, whether or not building
			// succeeded.
			Stream dataStream=new FileStream(zip,FileMode.Open);
			TTransaction trans;
			try {
				message.Data=new TBinaryData(dataStream);

				TPMessage msg=new TPMessage(message);
				trans=new TTransaction(msg);
			}
			finally {
				dataStream.Close();
			}

			Server.Stats.CurrentFile="log.zip";
			Server.Stats.Status=ClientStatus.Sending;
			try {
				trans.Transfer();
				trans.Finish();
			}
			finally {
				Server.Stats.Status=ClientStatus.None;
			}
			File.Delete(zip);
		}

		/// <summary>
		/// Follows SendLog's flow for FendeTra.config, reusing any existing config.zip. Returns
		/// true after the transfer and the deletion of config.zip. Connection exceptions are
		/// rethrown, and any other logged failure returns false.
		/// </summary>
		public bool SendConfig() {
			try {
				TMessage message=new TMessage();
				message.To=UserDirectory.GetServerUser();
				message.Type="CLIENTCONFIGDATA";
				string zip=Path.Combine(ClientConfig.TransactionsPath,"config.zip");

				if (!File.Exists(zip)) {
					CreateZip(zip,new string[]{Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"FendeTra.config")});
				}

				Stream dataStream=new FileStream(zip,FileMode.Open);
				TTransaction trans;
				try {
					message.Data=new TBinaryData(dataStream);

					TPMessage msg=new TPMessage(message);
					trans=new TTransaction(msg);
				}
				finally {
					dataStream.Close();
				}

				Server.Stats.CurrentFile="config.zip";
				Server.Stats.Status=ClientStatus.Sending;
				try {
					trans.Transfer();
					trans.Finish();
				}
				finally {
					Server.Stats.Status=ClientStatus.None;
				}
				File.Delete(zip);

				return true;
			}
			catch(TConnectionSoltedexException) {
				throw;
			}
			catch(System.Threading.ThreadAbortException) {
				return false;
			}
			catch(Exception e) {
				Log.Write(LogLevels.ERROR,"Can't send config {0}.",e.ToString());
				return false;
			}

		}

		public void Upgrade(TMessage m) {
			string dir=Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"upgrade");
			if (System.IO.Directory.Exists(dir)) {
				// Removing and recreating the folder keeps files from an earlier package out of
				// this upgrade.
				System.IO.Directory.Delete(dir,true);				
			}
			System.IO.Directory.CreateDirectory(dir);
			Unzip((TBinaryData)m.Data,dir);
			new TUpgrade(dir).Upgrade();
		}
		
		/// <summary>
		/// Works in two phases, the transfer and then completing and parsing the reply. An ordinary
		/// failure in either phase finishes the transaction and returns false. A NONEWMESSAGE reply
		/// returns true with message left null, and any other reply returns true with the parsed
		/// message.
		/// </summary>
		public bool ReceiveTransaction(TTransaction trans, out TMessage message) {
			message=null;
			TPMessage reply;
			Server.Stats.Status=ClientStatus.Receiving;
			try {
				trans.Transfer();
			}
			catch(System.Threading.ThreadAbortException) {
				trans.Close();
			}
			catch(TConnectionSoltedexException) {
				trans.Close();
				throw;
			}
			catch(Exception ex) {
				Log.Write(LogLevels.ERROR,"Error while getting message: {0} {1}",ex.Message,ex.StackTrace);
				trans.Finish();
				return false;
			}
			finally {
				Server.Stats.Status=ClientStatus.None;
			}

			try {
				reply=trans.Complete();

				// Stored before the reply is parsed so that Receive can end this transaction
				// later.
				lastTrans=trans;
				
				if (reply.MessageHeader.SelectSingleNode("/service/type/@servicetype")!=null &&
					reply.MessageHeader.SelectSingleNode("/service/type/@servicetype").Value=="NONEWMESSAGE") {
					trans.Finish();
					Server.Stats.Status=ClientStatus.None;
					return true;
				}

				// The transaction's decrypt stream receives the message's binary data, so the
				// message depends on that stream.
				message=new TMessage(reply,trans.DecryptStream);
			}
			catch(System.Threading.ThreadAbortException) {
				trans.Close();
			}
			catch(Exception ex) {
				Log.Write(LogLevels.ERROR,"Error while parsing reply: {0}",ex.ToString());
				trans.Finish(true);
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Resumes incoming.xml if it exists. If that yields an answer, the answer is returned even
		/// when it is null for NONEWMESSAGE. Otherwise a fresh GETMESSAGE request, saved as
		/// incoming.xml, is sent. Returns null when the server has no new message and on failure,
		/// which ends Receive's loop.
		/// </summary>
		public TMessage GetMessage() {
			TTransaction trans=null;
			TMessage m;

			if (File.Exists(Path.Combine(ClientConfig.TransactionsPath,"incoming.xml"))) {
				Log.Write(LogLevels.INFO,"Recovering incoming transaction.");
				
				try {
					trans=TTransaction.Load(Path.Combine(ClientConfig.TransactionsPath,"incoming.xml"));
				}
				catch(System.Threading.ThreadAbortException) {
				}
				catch(Exception ex) {
					Log.Write(LogLevels.ERROR,"Error while recovering transaction: {0}",ex.ToString());
					try {
						File.Delete(Path.Combine(ClientConfig.TransactionsPath,"incoming.xml"));
					}
					catch {
						Log.Write(LogLevels.ERROR,"Can't even delete incoming.xml file! Please delete it manually.");
						return null;
					}
				}
			}
			
			if (trans != null) {
				recovered=true;
				if (ReceiveTransaction(trans,out m))
					return m;
			}

			// Cleared here because the fresh GETMESSAGE below replaces any resumed transaction
			// that failed.
			recovered=false;

			try {
				// Builds a service header whose type element carries servicetype=GETMESSAGE, with
				// no data block.
				XmlDocument header=XmlHelper.CreateXmlDocument("service", new string[]{});
				XmlHelper.AddElement(header,"type", null, new string[]{"servicetype=GETMESSAGE"});
				TPMessage msg=new TPMessage(header, null, null);
				trans=new TTransaction(msg, Path.Combine(ClientConfig.TransactionsPath,"incoming.xml"), 
					ClientConfig.TransactionsPath);
			}
			catch(System.Threading.ThreadAbortException) {
			}
			catch(TConnectionSoltedexException) {
				throw;
			}
			catch(Exception ex) {
				Log.Write(LogLevels.ERROR,"Error while creating incoming transaction: {0} {1}",ex.Message,ex.StackTrace);
				return null;
			}


			Log.Write(LogLevels.INFO,"Sending GETMESSAGE.");

			if (ReceiveTransaction(trans,out m))
				return m;
			return null;
		}
		
		private void processDir(string dir, string relative) {
			// Path.Combine returns dir unchanged when dir is rooted, so absolute config paths
			// ignore relative. Any failure is only logged.
			string subdir=Path.Combine(relative,dir);
			try {
				if (!Directory.Exists(subdir))
					Directory.CreateDirectory(subdir);
			}
			catch {
				Log.Write(LogLevels.ERROR,"Cannot process directory {0}.",subdir);
			}
		}

		/// <summary>
		/// Creates the directories named by the SimpleIO settings. These are the numbered inboxes
		/// 1..NumInbox with their XML folders, the single inbox and XML inbox, directories
		/// 1..NumDirs, each directory's archive only when non-empty, and the shared archive
		/// directory.
		/// </summary>
		private void createConfigDirs(TConfig config) {
			string relativePath=(string)config.Get("FendeTra.RelativePath");

			int i,num=(int)config.Get("FendeTra.SimpleIO.NumInbox");
			for (i=1;i<=num;i++) {
				processDir((string)config.Get("FendeTra.SimpleIO.Inbox"+i+".Path"),relativePath);
				processDir((string)config.Get("FendeTra.SimpleIO.Inbox"+i+".XML"),relativePath);
			}
			processDir((string)config.Get("FendeTra.SimpleIO.Inbox"),relativePath);
			processDir((string)config.Get("FendeTra.SimpleIO.InboxXML"),relativePath);

			num=(int)config.Get("FendeTra.SimpleIO.NumDirs");
			for (i=1;i<=num;i++) {
				processDir((string)config.Get("FendeTra.SimpleIO.Directory"+i+".Path"),relativePath);
				if ((string)config.Get("FendeTra.SimpleIO.Directory"+i+".Archive")!="")
					processDir((string)config.Get("FendeTra.SimpleIO.Directory"+i+".Archive"),relativePath);
			}
			processDir((string)config.Get("FendeTra.SimpleIO.ArchiveDir"),relativePath);

		}
		
		/// <summary>
		/// Loops over GetMessage until it returns null or Restart is set. Handling is skipped when
		/// lastTrans reports Completed, but the transaction is still finished. Service types are
		/// obeyed only when the sender's guid is the server's. MAIL and MAILDELIVERY are handled
		/// for any sender.
		/// </summary>
		public void Receive() {
			TMessage m;
			while((m = GetMessage())!=null) {
				try {
					if (!lastTrans.Completed) {
						Log.Write(LogLevels.INFO,"Message received. Type: {0}", m.Type);

						if (m.From.Guid == UserDirectory.GetServerUser().Guid) {
							if (m.Type == "CERTDATA") {
								certModule.RegCert(m);
								// Registering a certificate changes the current config, so its
								// snapshot is kept for the caller.
								newConfig=Config.Current;
							}
							else if (m.Type == "USERLISTDATA") {
								((TXmlData)m.Data).Data.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"userlist.xml"));
							}
							else if (m.Type == "CLIENTCONFIGDATA") {
								if (ClientConfig.SendConfig) {
									Log.Write(LogLevels.INFO,"Saving config.");
									newConfig=DefaultConfig.GetConfig();
									string dir=ClientConfig.TransactionsPath;
									// The received zip is unpacked into the transactions folder
									// and loaded over the defaults. The extracted file is then
									// deleted and the configured directories are created before a
									// restart is requested.
									Unzip((TBinaryData)m.Data, dir);
									newConfig.Load(Path.Combine(dir,"FendeTra.config"));
									File.Delete(Path.Combine(dir,"FendeTra.config"));
									createConfigDirs(newConfig);
									Restart=true;
								}
								else {
									Log.Write(LogLevels.INFO,"Not loading received config due to config SendConfig=false option.");
								}
							}
							else if (m.Type == "CLIENTCONFIGREQ") {
								if (ClientConfig.SendConfig) {
									SendConfig();
								}
								else {
									Log.Write(LogLevels.INFO,"Not sending config due to config SendConfig=false option.");
								}
							}
							else if (m.Type == "UPDATEDATA") {
								if (ClientConfig.AutoUpdates) {
									Log.Write(LogLevels.INFO,"Upgrading client.");
									Upgrade(m);
									Restart=true;
								}
								else {
									Log.Write(LogLevels.INFO,"Not upgrading client due to AutoUpdates=false option.");
								}
							}
							else if (m.Type == "CLIENTLOGREQ") {
								if (ClientConfig.SendLogs) {
									SendLog();
								}
								else {
									Log.Write(LogLevels.INFO,"Not sending logs due to config SendLogs=false option.");
								}
							}
							else if (m.Type=="CLIENTCERTREQREQ") {
								if (!certModule.RequestCert()) {
									Log.Write(LogLevels.INFO,"Error while certificate request after server request.");
								}
							}
						}

						if (m.Type=="MAIL") {
							Log.Write(LogLevels.INFO,"Sending message to IO module.");
							io.NewMessage(m);
							Server.Stats.FilesRecv++;
							// A MAIL is acknowledged with a MailDelivery reply sent in its own
							// transaction, after the IO module has accepted it.
							TMessage sent=MessageCreator.MailDelivery(m);
							TPMessage msg=new TPMessage(sent);
							TTransaction trans=new TTransaction(msg);
							Server.Stats.CurrentFile="";
							Server.Stats.Status=ClientStatus.Sending;
							trans.Transfer();
							trans.Finish();
							Server.Stats.Status=ClientStatus.None;
						}
						else if (m.Type=="MAILDELIVERY") {
							Log.Write(LogLevels.INFO,"Mail "+m.OriginMessage.ToString()+" delivered");
							io.Delivery(m);
						}
					}

					// Ends the handled transaction after success, including when handling was
					// skipped.
					lastTrans.Finish(true);
				}
				catch(System.Threading.ThreadAbortException) {
					lastTrans.Close();
				}
				catch(TConnectionSoltedexException) {
					lastTrans.Close();
					throw;
				}
				catch(Exception ex) {
					Log.Write(LogLevels.ERROR,"Error while processing incoming message: {0}",ex.ToString());
					// A failed MAIL from a resumed transaction is finished and the loop continues.
					// A failed fresh MAIL closes the transaction and stops Receive with
					// ProcessingMailFailed. Failed messages of other types are finished.
					if (m.Type=="MAIL") {
						// Chyby s prichadzajucimi sprami sa nerecovruju!
						if (recovered) 
							lastTrans.Finish();
						else {
							lastTrans.Close();
							Server.Stats.Error=ClientErrors.ProcessingMailFailed;
							return;
						}
					}
					else
						lastTrans.Finish(true);
				}

				// Checked after the current transaction has been ended, so a restart never leaves
				// it open.
				if (Restart)
					return;
			}
		}
	}
}
