/*
 * Moves files between local directories and messages. Outgoing files are picked from configured
 * outbox directories and their mask. Incoming messages are written to inbox directories chosen by
 * rules. The sending cycle is GetMessage, which opens the file and remembers it in current,
 * currentOutbox, currentMessage and currentStream. Close releases the stream, and Remove archives
 * or deletes that same file, so Remove is only valid after a successful GetMessage. Files that
 * were handed out but not removed stay in skippedfiles and are excluded until ManageSkippedFiles
 * makes them due again. Delivery and NewMessage store received data plus an XML header and one XML
 * file per signature.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

using Soltedex;
using Soltedex.Packet.Cryptography;

namespace FendeTra.IO
{
	public class SimpleIO : IOModule
	{
		/// <summary>
		/// Path of the file last returned by GetMessage, used by Remove.
		/// </summary>
		string current;
		int currentOutbox;
		TMessage currentMessage;
		Stream currentStream;
		/// <summary>
		/// One entry per file handed out and not yet removed; SendNow false keeps the file out of
		/// CanSend and GetMessage.
		/// </summary>
		List<SkipedFile> skippedfiles = new List<SkipedFile>();
		int skippedfilesLastCount;

		public SimpleIO()
		{
		}

		#region IOModule Members

		public void Start()
		{
		}

		public void Stop()
		{
		}

		public bool CanSend()
		{
			ManageSkippedFiles();
			for (var i = 0; i < ClientConfig.OutboxDirs.Length; i++)
				try
				{
					string outbox = ClientConfig.OutboxDirs[i].Path;
					string[] files = Directory.GetFiles(Path.Combine(ClientConfig.RelativePath, outbox));
					List<string> sendable = new List<string>(files);
					// Drops files that are waiting in skippedfiles; any remaining file makes this
					// outbox able to send. A failing directory is ignored.
					sendable.RemoveAll(file => skippedfiles.Exists(s => s.FilePath == file && !s.SendNow));
					if (sendable.Count > 0)
						return true;
				}
				catch { }
			return false;
		}

		public void ManageSkippedFiles()
		{
			var countBefore = skippedfiles.Count;
			// First stage: an entry with fewer than 5 retries becomes due again after 5 minutes.
			// Its LastEvent is reset, so the hourly pass below does not also fire for it in the
			// same call.
			skippedfiles.FindAll(s => (s.RetryCnt < 5) && (Math.Abs((s.LastEvent - DateTime.UtcNow).TotalMinutes) > 5)).ForEach(s => { s.LastEvent = DateTime.UtcNow; s.SendNow = true; s.RetryCnt++; });
			// Second stage: below 60 retries, an entry becomes due again once an hour has passed.
			// A file that keeps failing is retried 5 times at 5-minute gaps, then hourly until its
			// count reaches 60.
			skippedfiles.FindAll(s => (s.RetryCnt < 60) && (Math.Abs((s.LastEvent - DateTime.UtcNow).TotalMinutes) > 60)).ForEach(s => { s.LastEvent = DateTime.UtcNow; s.SendNow = true; s.RetryCnt++; });
			// Any entry idle for over a day becomes due regardless of its count. Math.Abs makes a
			// clock moved backwards count as elapsed time too.
			skippedfiles.FindAll(s => Math.Abs((s.LastEvent - DateTime.UtcNow).TotalDays) > 1).ForEach(s => { s.LastEvent = DateTime.UtcNow; s.SendNow = true; s.RetryCnt++; });
			// Entries are forgotten only after 60 or more retries, and only if their file no
			// longer exists.
			skippedfiles.RemoveAll(s => (s.RetryCnt > 59) && !File.Exists(s.FilePath));
			// Logs only when the count changed since the last call or during this call.
			if ((skippedfilesLastCount != skippedfiles.Count) || ((countBefore != skippedfiles.Count)))
				Log.Write(LogLevels.INFO, string.Format("Skipped files count: L:{0}/B:{1}/C:{2}", skippedfilesLastCount, countBefore, skippedfiles.Count));
			skippedfilesLastCount = skippedfiles.Count;
		}

		public TMessage GetMessage()
		{
			ManageSkippedFiles();
			TMessage m = null;
			for (var i = 0; i < ClientConfig.OutboxDirs.Length; i++)
			{
				string outbox = ClientConfig.OutboxDirs[i].Path;
				Guid to = ClientConfig.OutboxDirs[i].To;
				List<string> files = null;
				try
				{
					// Unlike CanSend, this listing applies the outbox's file mask.
					files = new List<string>(Directory.GetFiles(Path.Combine(ClientConfig.RelativePath, outbox), ClientConfig.OutboxDirs[i].Mask));
					files.RemoveAll(file => skippedfiles.Exists(s => s.FilePath == file && !s.SendNow));
				}
				catch
				{
					Log.Write(LogLevels.ERROR, "Can't get filelist of " + Path.Combine(ClientConfig.RelativePath, outbox));
					continue;
				}
				for (var j = 0; j < files.Count; j++)
				{
					currentStream = null;
					Log.Write(LogLevels.INFO, "File {0} found.", files[j]);
					// A file being handed out again stops being due and its timer restarts.
					skippedfiles.FindAll(s => s.FilePath == files[j]).ForEach(s => { s.SendNow = false; s.LastEvent = DateTime.UtcNow; });
					try
					{
						long fileSize;
						// Waits until the size is unchanged across one second, so a file still
						// being written is not sent half-finished; each check costs at least one
						// second.
						do
						{
							fileSize = new System.IO.FileInfo(files[j]).Length;
							System.Threading.Thread.Sleep(1000);
						}
						while (new System.IO.FileInfo(files[j]).Length != fileSize);

						m = new TMessage();
						current = files[j];
						currentOutbox = i;

						m.To = UserDirectory.FindByGuid(to);
						XmlDocument mailData = new XmlDocument();
						XmlHelper.AddElement(mailData, mailData, "file", null, "name=" + Path.GetFileName(current));
						m.SubAddr = ClientConfig.OutboxDirs[i].Info;
						m.MailDataXml = mailData.InnerXml;
						currentStream = new FileStream(current, FileMode.Open);
						m.Data = new Soltedex.Packet.TBinaryData(currentStream);
						m.Subject = Path.GetFileName(current);
						currentMessage = m;

						Server.Stats.CurrentFile = current;
						// Registers the file with SendNow false. If it is not removed after
						// sending, it stays out of later calls until ManageSkippedFiles re-enables
						// it.
						if (!skippedfiles.Exists(s => s.FilePath == current))
							skippedfiles.Add(new SkipedFile() { FilePath = current, LastEvent = DateTime.UtcNow, RetryCnt = 0, SendNow = false });

						// Returns the first loadable file found; outboxes are scanned in
						// configured order.
						return m;
					}
					catch
					{
						Log.Write(LogLevels.ERROR, "Can't load file. Skipping.");
						// currentStream may still be null here when the failure happened before
						// the file was opened; the empty catch absorbs that.
						try { currentStream.Close(); }
						catch { }
						continue;
					}
				}
			}
			return null;
		}

		public void Close()
		{
			try { currentStream.Close(); }
			catch { }
		}

		public void Remove()
		{
			string archive = ClientConfig.ArchiveDir;
			// A per-outbox archive directory overrides the global one, and archiving happens only
			// if Archive is on and some directory is set.
			if (ClientConfig.OutboxDirs[currentOutbox].Archive != "")
				archive = ClientConfig.OutboxDirs[currentOutbox].Archive;
			if (ClientConfig.Archive && (archive != ""))
			{
				string path = Path.Combine(Path.Combine(ClientConfig.RelativePath, archive), Path.GetFileName(current));
				string pathR = path;
				// Finds a free name by appending .1, .2 and so on, e.g. a.txt becomes a.txt.1 when
				// a.txt is already archived.
				for (int i = 1; File.Exists(pathR); i++)
					pathR = path + "." + i;

				File.Move(current, pathR);
				FileStream fs = new FileStream(pathR + ".xml", FileMode.Create);
				try
				{
					XmlDocument message = XmlHelper.CreateXmlDocument("message");
					this.currentMessage.From.AddToXml(message, "from");
					this.currentMessage.To.AddToXml(message, "to");
					XmlHelper.AddElement(message, "message", null, "guid=" + this.currentMessage.MessageGuid.ToString());
					XmlHelper.AddElement(message, "datetime-created", this.currentMessage.DateTimeCreated.ToString("r"));
					message.Save(fs);
				}
				finally
				{
					fs.Close();
				}
			}
			else
			{
				File.Delete(current);
			}
			// Forgetting the entry ends the retry tracking for this file.
			skippedfiles.RemoveAll(s => s.FilePath == current);
		}

		public void Delivery(TMessage m)
		{
			if (!ClientConfig.Archive)
				return;

			string archive = ClientConfig.ArchiveDir;
			// No break, so the last outbox whose recipient matches the sender and has its own
			// archive directory wins.
			for (int i = 0; i < ClientConfig.OutboxDirs.Length; i++)
				if ((ClientConfig.OutboxDirs[i].To == m.From.Guid) && (ClientConfig.OutboxDirs[i].Archive != ""))
				{
					archive = ClientConfig.OutboxDirs[i].Archive;
				}
			if (archive == "")
				return;

			// The file is named after the OriginMessage value with .delivery.xml appended.
			string path = Path.Combine(Path.Combine(ClientConfig.RelativePath, archive), m.OriginMessage.ToString() + ".delivery.xml");

			FileStream fs = new FileStream(path, FileMode.Create);
			try
			{
				if (m.Data is Soltedex.Packet.TBinaryData)
					(m.Data as Soltedex.Packet.TBinaryData).Copy(fs);

				if (m.Data is Soltedex.Packet.TXmlData)
					(m.Data as Soltedex.Packet.TXmlData).Data.Save(fs);
			}
			finally
			{
				fs.Close();
			}
			int j = 0;
			foreach (Soltedex.Packet.TSignature sig in m.Signatures)
			{
				sig.GetXml().Save(path + ".sig" + j + ".xml");
				j++;
			}
		}

		public void NewMessage(TMessage m)
		{
			XmlDocument mailData = new XmlDocument();
			string filename = null;
			string info = "";
			try
			{
				mailData.LoadXml(m.MailDataXml);
				// Path.GetFileName keeps only the last segment of the sender's name, so the file
				// cannot be written outside the chosen inbox.
				filename = Path.GetFileName(mailData.SelectSingleNode("file/@name").Value);
				if (m.SubAddr != null)
					info = m.SubAddr;
			}
			catch (System.Threading.ThreadAbortException) { }
			catch (Exception e)
			{
				Log.Write(LogLevels.ERROR, "Can't parse <maildata> {0}", e.Message);
				return;
			}

			string inboxDir = Path.Combine(ClientConfig.RelativePath, ClientConfig.Inbox);
			string inboxXmlDir = Path.Combine(ClientConfig.RelativePath, ClientConfig.InboxXML);
			for (int i = 0; i < ClientConfig.InboxDirs.Length; i++)
			{
				try
				{
					Guid fromGuid = ClientConfig.InboxDirs[i].From;
					// Turns the wildcard mask into an anchored regex, e.g. *.txt becomes
					// ^.*\.txt$. Matching is done on lowercased text, so it ignores case.
					string mask = "^" + ClientConfig.InboxDirs[i].Mask.Replace(".", "\\.").Replace("*", ".*").Replace("?", ".") + "$";
					string info_mask = "^" + ClientConfig.InboxDirs[i].InfoMask.Replace(".", "\\.").Replace("*", ".*").Replace("?", ".") + "$";
					// The first rule wins whose file mask matches, whose info mask is empty or
					// matches SubAddr, and whose sender is empty or equal to the sender. Without a
					// match, the default inbox directories are used.
					if (new System.Text.RegularExpressions.Regex(mask.ToLower()).Match(filename.ToLower()).Success
						&& ((ClientConfig.InboxDirs[i].InfoMask == "") || (new System.Text.RegularExpressions.Regex(info_mask.ToLower()).Match(info.ToLower()).Success))
						&& ((fromGuid == Guid.Empty) || (fromGuid == m.From.Guid)))
					{
						inboxDir = Path.Combine(ClientConfig.RelativePath, ClientConfig.InboxDirs[i].Path);
						inboxXmlDir = Path.Combine(ClientConfig.RelativePath, ClientConfig.InboxDirs[i].XML);
						break;
					}
				}
				catch (System.Threading.ThreadAbortException) { }
				catch (Exception e)
				{
					Log.Write(LogLevels.ERROR, "Error while trying to match inbox rule {0}", e.ToString());
				}
			}

			string newMsgInbox = Path.Combine(inboxDir, filename);
			string newMsgInboxXml = Path.Combine(inboxXmlDir, filename);
			string newMsgInboxR = newMsgInbox;
			string newMsgInboxXmlR = newMsgInboxXml;
			// Data and header names get the same suffix, chosen by whether the data file exists,
			// so the two stay paired.
			for (int i = 1; File.Exists(newMsgInboxR); i++)
			{
				newMsgInboxR = newMsgInbox + "." + i;
				newMsgInboxXmlR = newMsgInboxXml + "." + i;
			}

			FileStream fs = new FileStream(newMsgInboxR, FileMode.Create);
			try
			{
				if (m.Data is Soltedex.Packet.TBinaryData)
					(m.Data as Soltedex.Packet.TBinaryData).Copy(fs);
				if (m.Data is Soltedex.Packet.TXmlData)
					(m.Data as Soltedex.Packet.TXmlData).Data.Save(fs);
			}
			finally
			{
				fs.Close();
			}

			// The header is the XML path plus .xml; signatures follow as .sig0.xml, .sig1.xml and
			// so on.
			fs = new FileStream(newMsgInboxXmlR + ".xml", FileMode.Create);
			try
			{
				XmlDocument message = XmlHelper.CreateXmlDocument("message");
				m.From.AddToXml(message, "from");
				m.To.AddToXml(message, "to");
				XmlHelper.AddElement(message, "message", null, "guid=" + m.MessageGuid.ToString());
				XmlHelper.AddElement(message, "datetime-created", m.DateTimeCreated.ToString("r"));
				XmlHelper.AddElement(message, "datetime-received", DateTime.UtcNow.ToString("r"));
				XmlHelper.AddElement(message, "signatures");
				message.Save(fs);
			}
			finally
			{
				fs.Close();
			}

			int j = 0;
			foreach (Soltedex.Packet.TSignature sig in m.Signatures)
			{
				sig.GetXml().Save(newMsgInboxXmlR + ".sig" + j + ".xml");
				j++;
			}

		}

		#endregion
	}
}
