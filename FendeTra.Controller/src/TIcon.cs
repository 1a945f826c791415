/*
 * Shows the state of a client process in the notification area by polling it through a proxy every
 * five seconds. The timer callback runs on a pool thread, where it fetches stats, certificate
 * status and certificate info. It then uses Invoke to run iconUpdate on the notifier's thread.
 * iconUpdate compares the fresh stats with the remembered status and with the received-file and
 * byte baselines. From that it picks the tray icon, shows popups, enables menus, rebuilds the
 * tooltip and, while no certificate decision exists, opens an agreement dialog. Menu and click
 * handlers call the proxy directly or move the baselines forward.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using GalvoNor;
using FendeTra.Configurator;
using System.Xml;

namespace FendeTra.Controller {
	/// <summary>
	/// Zusammenfassung für TIcon.
	/// </summary>
	public class TIcon : System.Windows.Forms.UserControl {
		private System.Windows.Forms.NotifyIcon notifyIcon;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem miClient;
		private System.Windows.Forms.MenuItem miWakeup;
		private System.Windows.Forms.MenuItem miShutdown;
		private System.Windows.Forms.MenuItem miExit;
		private System.Windows.Forms.MenuItem miConfig;
		/// <summary>
		/// Indexed by the integer value of ClientStatus, so every status used as an index must stay
		/// below the 20 slots.
		/// </summary>
		private Icon[] icons;
		private Icon iconNewFiles;
		private Icon iconError;
		private ClientStatus currentStatus;
		/// <summary>
		/// Baseline of received files the user has already acknowledged; the number of new files is
		/// stats.FilesRecv minus this value.
		/// </summary>
		private int currentFilesRecv;
		/// <summary>
		/// Byte counterpart of currentFilesRecv, used to tell a manual run that moved data but
		/// brought no new files.
		/// </summary>
		private long currentBytesRecv;
		private IClientProxy proxy;
		private System.Windows.Forms.MenuItem miStatistics;
		private TConfigurator configurator;
		private FrmStatistics frmStatistics;
		private TStats stats;
		private System.Windows.Forms.MenuItem miSettings;
		private TaskbarNotifier taskbarNotifier1;
		private System.Threading.Timer iconUpdateTimer;
		private System.Windows.Forms.MenuItem miSeparator2;
		private System.Windows.Forms.MenuItem miSeparator1;
		private FrmSettings frmSettings;
		private TVersion localVersion;
		private TVersion remoteVersion;
		/// <summary>
		/// Written by the timer thread and read by iconUpdate on the UI thread.
		/// </summary>
		private bool incompatible;
		/// <summary>
		/// Null until a compatible poll has recorded a client version; a later higher version
		/// counts as an upgrade.
		/// </summary>
		private Version lastClientVersion;
		/// <summary>
		/// Stops a second agreement dialog from opening while the modal one pumps messages and
		/// further ticks invoke iconUpdate.
		/// </summary>
		private bool alreadyAskedAboutCert;
		/// <summary>
		/// Holds one of the cCertStatus constants below.
		/// </summary>
		private int certStatus;
		private string certInfo;
		private bool manuallyStarted;

		private const int cCertStatusUndefined = 0;
		private const int cCertStatusAccepted = 1;
		private const int cCertStatusRejected = 2;

		//Konstruktor
		public TIcon(IClientProxy proxy, TVersion remoteVersion) {
			// Starts as accepted so the synchronous iconUpdate below does not try to parse
			// certInfo, which is still null.
			certStatus = cCertStatusAccepted;

			// Benötigt für Windows.Forms-Klassenprojektdesigner
			InitializeComponent();

			// Every slot first gets the default icon, so statuses without their own image still
			// show something; four slots are then overwritten.
			icons = new Icon[20];
			//Laden aller Icons anhand des Namens im Ressourcen-Manifest
			for (int i=0;i<20;i++) icons[i] = new Icon(this.GetType().Module.Assembly.GetManifestResourceStream("App.ico"));

			//Verbindungsunterbrechung
			icons[(int)ClientStatus.Disconnected] = new Icon(this.GetType().Module.Assembly.GetManifestResourceStream("AppDisconnected.ico"));
			//Empfangen
			icons[(int)ClientStatus.Receiving] = new Icon(this.GetType().Module.Assembly.GetManifestResourceStream("AppReceiving.ico"));
			//Senden
			icons[(int)ClientStatus.Sending] = new Icon(this.GetType().Module.Assembly.GetManifestResourceStream("AppSending.ico"));
			//Arbeiten
			icons[(int)ClientStatus.Working] = new Icon(this.GetType().Module.Assembly.GetManifestResourceStream("AppWorking.ico"));

			//Icon für neue Dateien
			iconNewFiles = new Icon(this.GetType().Module.Assembly.GetManifestResourceStream("AppNewFiles.ico"));

			//Icon für Fehler
			iconError = new Icon(this.GetType().Module.Assembly.GetManifestResourceStream("AppError.ico"));

			// Both menus stay disabled until iconUpdate sees a status other than Disconnected.
			miClient.Enabled = false;
			miWakeup.Enabled = false;

			incompatible = false;

			this.proxy = proxy;

			lastClientVersion = null;
			this.remoteVersion = remoteVersion;
			localVersion = new TVersion();

			//Fendetra im Tray
            taskbarNotifier1 = new TaskbarNotifier();
            taskbarNotifier1.SetBackgroundBitmap(new Bitmap(this.GetType().Module.Assembly.GetManifestResourceStream("skin.bmp")), Color.FromArgb(255, 0, 255));
            taskbarNotifier1.SetCloseBitmap(new Bitmap(this.GetType().Module.Assembly.GetManifestResourceStream("close.bmp")), Color.FromArgb(255, 0, 255), new Point(127, 8));
            taskbarNotifier1.TitleRectangle = new Rectangle(50, 9, 70, 25);
            taskbarNotifier1.ContentRectangle = new Rectangle(12, 45, 123, 63);
			taskbarNotifier1.NormalTitleColor = Color.FromArgb(0,0,255);
			taskbarNotifier1.HoverTitleColor = Color.FromArgb(0,0,255);
            taskbarNotifier1.CloseClickable = true;
            taskbarNotifier1.TitleClickable = false;
            if ((string)Config.Get("FendeTra.Controller.ExtViewer")!="") taskbarNotifier1.ContentClickable = true; else taskbarNotifier1.ContentClickable = false;
            taskbarNotifier1.EnableSelectionRectangle = false;
            taskbarNotifier1.KeepVisibleOnMousOver = false;

            if ((string)Config.Get("FendeTra.Controller.ExtViewer")!="") taskbarNotifier1.ContentClick += new System.EventHandler(notifier_newFilesCmd);
            // Closing the popup acknowledges the new files, the same as clicking the tray icon.
            taskbarNotifier1.CloseClick += new System.EventHandler(notifier_resetNewFiles);

			configurator = new TConfigurator(proxy);
			stats = new TStats();
			// stats starts Disconnected while currentStatus is Unknown, so the first iconUpdate
			// sees a change, sets the disconnected icon and disables the menus.
			stats.Status = ClientStatus.Disconnected;
			currentStatus = ClientStatus.Unknown;

			// Runs once directly on the constructing thread before the timer takes over.
			iconUpdate();
			/*
			Startet den Timer, der alle 5 Sekunden iconUpdatetimer_Tick aufruft (ggf. dort auch invoken)
			*/
			iconUpdateTimer = new System.Threading.Timer(new System.Threading.TimerCallback(iconUpdateTimer_Tick), null, 0, 5000);
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The timer is disposed first so no new tick starts invoking iconUpdate while the
			// notify icon is torn down.
			if( disposing ) {
				//Timer anhalten
				iconUpdateTimer.Dispose();
				// Mono's NotifyIcon(IContainer) does not join the container; left to its finalizer,
				// it leaves the tray after the display is gone and the launcher reports a crash.
				notifyIcon.Dispose();
				if( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TIcon));
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.miWakeup = new System.Windows.Forms.MenuItem();
			this.miClient = new System.Windows.Forms.MenuItem();
			this.miConfig = new System.Windows.Forms.MenuItem();
			this.miStatistics = new System.Windows.Forms.MenuItem();
			this.miShutdown = new System.Windows.Forms.MenuItem();
			this.miSeparator2 = new System.Windows.Forms.MenuItem();
			this.miSettings = new System.Windows.Forms.MenuItem();
			this.miExit = new System.Windows.Forms.MenuItem();
			this.miSeparator1 = new System.Windows.Forms.MenuItem();
			// 
			// notifyIcon
			// 
			this.notifyIcon.ContextMenu = this.contextMenu;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = resources.GetString("notifyIcon.Text");
            this.notifyIcon.Visible = ((bool)(resources.GetObject("notifyIcon.Visible")));
			this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
			this.notifyIcon.Click += new System.EventHandler(this.notifier_resetNewFiles);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																this.miWakeup,
																this.miSeparator1,
																this.miClient,
																this.miSeparator2,
																this.miSettings,
																this.miExit});
			this.contextMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("contextMenu.RightToLeft")));
			// 
			// miWakeup
			// 
			this.miWakeup.DefaultItem = true;
			this.miWakeup.Enabled = ((bool)(resources.GetObject("miWakeup.Enabled")));
			this.miWakeup.Index = 0;
			this.miWakeup.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miWakeup.Shortcut")));
			this.miWakeup.ShowShortcut = ((bool)(resources.GetObject("miWakeup.ShowShortcut")));
			this.miWakeup.Text = resources.GetString("miWakeup.Text");
			this.miWakeup.Visible = ((bool)(resources.GetObject("miWakeup.Visible")));
			this.miWakeup.Click += new System.EventHandler(this.miWakeup_Click);
			// 
			// miClient
			// 
			this.miClient.Enabled = ((bool)(resources.GetObject("miClient.Enabled")));
			this.miClient.Index = 2;
			this.miClient.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																	 this.miConfig,
																	 this.miStatistics,
																	 this.miShutdown});
			this.miClient.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miClient.Shortcut")));
			this.miClient.ShowShortcut = ((bool)(resources.GetObject("miClient.ShowShortcut")));
			this.miClient.Text = resources.GetString("miClient.Text");
			this.miClient.Visible = ((bool)(resources.GetObject("miClient.Visible")));
			// 
			// miConfig
			// 
			this.miConfig.Enabled = ((bool)(resources.GetObject("miConfig.Enabled")));
			this.miConfig.Index = 0;
			this.miConfig.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miConfig.Shortcut")));
			this.miConfig.ShowShortcut = ((bool)(resources.GetObject("miConfig.ShowShortcut")));
			this.miConfig.Text = resources.GetString("miConfig.Text");
			this.miConfig.Visible = ((bool)(resources.GetObject("miConfig.Visible")));
			this.miConfig.Click += new System.EventHandler(this.miConfig_Click);
			// 
			// miStatistics
			// 
			this.miStatistics.Enabled = ((bool)(resources.GetObject("miStatistics.Enabled")));
			this.miStatistics.Index = 1;
			this.miStatistics.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miStatistics.Shortcut")));
			this.miStatistics.ShowShortcut = ((bool)(resources.GetObject("miStatistics.ShowShortcut")));
			this.miStatistics.Text = resources.GetString("miStatistics.Text");
			this.miStatistics.Visible = ((bool)(resources.GetObject("miStatistics.Visible")));
			this.miStatistics.Click += new System.EventHandler(this.miStatistics_Click);
			// 
			// miShutdown
			// 
			this.miShutdown.Enabled = ((bool)(resources.GetObject("miShutdown.Enabled")));
			this.miShutdown.Index = 2;
			this.miShutdown.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miShutdown.Shortcut")));
			this.miShutdown.ShowShortcut = ((bool)(resources.GetObject("miShutdown.ShowShortcut")));
			this.miShutdown.Text = resources.GetString("miShutdown.Text");
			this.miShutdown.Visible = ((bool)(resources.GetObject("miShutdown.Visible")));
			this.miShutdown.Click += new System.EventHandler(this.miShutdown_Click);
			// 
			// miSeparator2
			// 
			this.miSeparator2.Enabled = ((bool)(resources.GetObject("miSeparator2.Enabled")));
			this.miSeparator2.Index = 3;
			this.miSeparator2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miSeparator2.Shortcut")));
			this.miSeparator2.ShowShortcut = ((bool)(resources.GetObject("miSeparator2.ShowShortcut")));
			this.miSeparator2.Text = resources.GetString("miSeparator2.Text");
			this.miSeparator2.Visible = ((bool)(resources.GetObject("miSeparator2.Visible")));
			// 
			// miSettings
			// 
			this.miSettings.Enabled = ((bool)(resources.GetObject("miSettings.Enabled")));
			this.miSettings.Index = 4;
			this.miSettings.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miSettings.Shortcut")));
			this.miSettings.ShowShortcut = ((bool)(resources.GetObject("miSettings.ShowShortcut")));
			this.miSettings.Text = resources.GetString("miSettings.Text");
			this.miSettings.Visible = ((bool)(resources.GetObject("miSettings.Visible")));
			this.miSettings.Click += new System.EventHandler(this.miSettings_Click);
			// 
			// miExit
			// 
			this.miExit.Enabled = ((bool)(resources.GetObject("miExit.Enabled")));
			this.miExit.Index = 5;
			this.miExit.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miExit.Shortcut")));
			this.miExit.ShowShortcut = ((bool)(resources.GetObject("miExit.ShowShortcut")));
			this.miExit.Text = resources.GetString("miExit.Text");
			this.miExit.Visible = ((bool)(resources.GetObject("miExit.Visible")));
			this.miExit.Click += new System.EventHandler(this.miExit_Click);
			// 
			// miSeparator1
			// 
			this.miSeparator1.Enabled = ((bool)(resources.GetObject("miSeparator1.Enabled")));
			this.miSeparator1.Index = 1;
			this.miSeparator1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miSeparator1.Shortcut")));
			this.miSeparator1.ShowShortcut = ((bool)(resources.GetObject("miSeparator1.ShowShortcut")));
			this.miSeparator1.Text = resources.GetString("miSeparator1.Text");
			this.miSeparator1.Visible = ((bool)(resources.GetObject("miSeparator1.Visible")));
			// 
			// TIcon
			// 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "TIcon";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));

		}
		#endregion

		/// <summary>
		/// Ends only this controller; miShutdown is the item that stops the client process.
		/// </summary>
		private void miExit_Click(object sender, System.EventArgs e) {
			TClientController.Exit();
		}

		/// <summary>
		/// Asks for confirmation, then asks the client process to exit; proxy failures are ignored.
		/// </summary>
		private void miShutdown_Click(object sender, System.EventArgs e) {
			if (MessageBox.Show(TClientController.Resources.GetString("TIcon.ClientExitConfirm"), TClientController.Resources.GetString("Title"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No) {
				return;
			}
			try {
				proxy.Exit();
			} catch {
			}
		}


		/// <summary>
		/// The icon switches to Working at once, before the proxy call returns. manuallyStarted
		/// lets iconUpdate report a run that ended without new files.
		/// </summary>
		private void miWakeup_Click(object sender, System.EventArgs e) {
			try {
				currentStatus = ClientStatus.Working;
				manuallyStarted = true;
				notifyIcon.Icon = icons[(int)currentStatus];
				proxy.Wakeup();
			} catch {
			}
		}

		/// <summary>
		/// Builds the tooltip in priority order: incompatible version, then Connected with an error
		/// or waiting text, then Disconnected, then any other status. Example: FilesSent 2,
		/// FilesRecv 7 and currentFilesRecv 4 give the waiting text plus "(3 …)" new files.
		/// </summary>
		private void setNotifyText() {

			string sNotifyText = TClientController.Resources.GetString("NotifyText.FendeTra");

			if (incompatible) {

				sNotifyText =
					TClientController.Resources.GetString("Title")
					+ " - "
					+ TClientController.Resources.GetString("NotifyText.Incompatible");

			} else
			{

				if (currentStatus == ClientStatus.Connected) {

					//Ein Fehler aufgetreten
					if (stats.Error != ClientErrors.NoError) {

						sNotifyText += " - " + TClientController.Resources.GetString("ClientErrors." + stats.Error.ToString());

						//Fehler wegen fehlgeschlagener Verarbeitung des Files
						if (stats.Error == ClientErrors.ConvertFailed && stats.CurrentFile != "") {

							sNotifyText = sNotifyText + " (" + System.IO.Path.GetFileName(stats.CurrentFile) + ")";

						}
					} else {

						sNotifyText += " - " + String.Format(TClientController.Resources.GetString("NotifyText.Waiting"), stats.FilesSent, stats.FilesRecv);

						if (stats != null && currentFilesRecv < stats.FilesRecv)
							sNotifyText += " (" + (stats.FilesRecv-currentFilesRecv) + " " + TClientController.Resources.GetString("NotifyText.NewFiles") + ")";

						// DateTime.MaxValue means no next event is scheduled, so no time is
						// appended.
						if (stats.NextEvent != DateTime.MaxValue) {
							sNotifyText = sNotifyText + ". " + TClientController.Resources.GetString("NotifyText.NextEvent") + " " + stats.NextEvent.ToString("H:mm");
						}
					}
				} else if (currentStatus == ClientStatus.Disconnected) {
					sNotifyText = TClientController.Resources.GetString("Title") + " - " + TClientController.Resources.GetString("NotifyText.Disconnected");
				} else {
					// The resource key is built from the enum name, e.g. "ClientStatus.Receiving".
					sNotifyText = sNotifyText + " - " + TClientController.Resources.GetString("ClientStatus."+currentStatus);
				}
			}

			//Einstellen des Tooltiptextes, der maximal 63 Zeichen lang sein darf
			sNotifyText = sNotifyText.Substring(0, Math.Min(63, sNotifyText.Length));
			// Assigned only on change, because this runs on every tick.
			if (sNotifyText != notifyIcon.Text) notifyIcon.Text = sNotifyText;
		}


		/// <summary>
		/// Returns the localized label, a colon, the text of /cert/&lt;name&gt; when that node
		/// exists, and a newline. A missing node yields only the label.
		/// </summary>
		private string getCertInfoString(string name, XmlDocument certxml) {

			string s = TClientController.Resources.GetString("CertInfo." + name) + ":";

			if (certxml.SelectSingleNode("/cert/" + name) != null)
				s = s + " " + certxml.SelectSingleNode("/cert/" + name).InnerText;

			s += Environment.NewLine;

			return s;
		}


		private delegate void iconUpdaterDelegate();

		/*
		stellt das tray-Icon dar und ist die Methode, die per invoke von iconUpdateTimer_Tick() aufgerufen wird.
		Unter anderem wird hier bei neuen Dateien der Balloon-Tip gezeigt
		*/
		private void iconUpdate() {

			// Any exception, including one from parsing certificate XML, ends this tick's update
			// silently.
			try {

				//Wenn der Client-Prozess inkompatibel ist, wird er beendet, sobald eine kompatible
				//Version des Prozesses erkannt wird
				if (lastClientVersion != null && (incompatible || stats.Version > lastClientVersion)) {

					//Benachrichtigung
					if ((bool)Config.Get("FendeTra.Controller.Notifier")) taskbarNotifier1.Show(TClientController.Resources.GetString("Notifier.Title"), TClientController.Resources.GetString("Notifier.ClientUpgraded"), 500, 5000, 500);

					// After an upgrade the new client is woken at once, unless it is still
					// incompatible.
					if (!incompatible) {
						try {
							proxy.Wakeup();
						}
						catch {
						}
					}
				}

				if (incompatible) {

					//Fehlersymbol einstellen
					notifyIcon.Icon = iconError;
					// Clearing the version keeps the upgrade check off until a compatible poll
					// records a version again.
					lastClientVersion = null;

				} else
				{

					// Recorded on every compatible tick, so the next tick compares against the
					// latest version.
					lastClientVersion = stats.Version;

					// The statistics window is refreshed live only while it is open.
					if (frmStatistics != null && !frmStatistics.IsDisposed && frmStatistics.Visible) frmStatistics.NewStats(stats);

					// Icons, popups and menus change only on status transitions, not on every
					// tick.
					ClientStatus newState = stats.Status;

					//wenn sich der Status geändert hat...
					if (newState != currentStatus) {

						//nur Benachrichtigung anzeigen, wenn kein weiteres mal Wakeup gedrückt wurde
						if (currentFilesRecv == stats.FilesRecv && newState == ClientStatus.Connected && manuallyStarted && currentBytesRecv < stats.BytesRecv) {

							//Wenn Wakeup betätigt wurde, und gerade noch was verarbeitet wurde
							manuallyStarted = false;
							// Example: baselines 5 files and 1000 bytes, stats 5 files and 1500
							// bytes after a manual wakeup give this "no new files" popup. Unlike
							// the other popups, it is not gated by the Notifier setting.
							taskbarNotifier1.Show(TClientController.Resources.GetString("Notifier.Title"), TClientController.Resources.GetString("Notifier.NoNewFiles"), 500, 60000, 500);
						}

						// Example: currentFilesRecv 2 and FilesRecv 5 show a popup for 3 files.
						// The baseline is not moved here, so the new-files icon stays until the
						// user acknowledges it.
						if (currentFilesRecv < stats.FilesRecv && newState == ClientStatus.Connected) {

							manuallyStarted = false;
							if ((bool)Config.Get("FendeTra.Controller.Notifier")) taskbarNotifier1.Show(TClientController.Resources.GetString("Notifier.Title"), String.Format(TClientController.Resources.GetString("Notifier.NewFiles"), stats.FilesRecv-currentFilesRecv), 500, 60000, 500);

							//Symbol für neue Dateien
							notifyIcon.Icon = iconNewFiles;

						} else {

							//Fehlersymbol, falls ein Fehler vorliegt
							if (stats.Error != ClientErrors.NoError && newState == ClientStatus.Connected) notifyIcon.Icon = iconError;

							//Symbol passend zum Status
							else notifyIcon.Icon = icons[(int)newState];
						}

						// Stored only after the icon choice, which needed the old value to detect
						// the transition.
						currentStatus = newState;

						//Menüeinträge passend zum Status aktivieren oder deaktivieren
						if (newState == ClientStatus.Disconnected) {

							// On disconnect the menus and the statistics window go away and the
							// baselines drop to 0, so the next connection's counts are compared
							// against zero.
							miClient.Enabled = false;
							miWakeup.Enabled = false;

							if (frmStatistics != null && !frmStatistics.IsDisposed) frmStatistics.Close();

							currentFilesRecv = 0;
							currentBytesRecv = 0;

						} else {

							miClient.Enabled = true;
							miWakeup.Enabled = true;

						}
					}
				}

				//Nachricht für den ToolTip-Text aufbauen
				setNotifyText();

				// Runs only while the client reports no decision and no dialog is already open.
				if (!alreadyAskedAboutCert && certStatus == cCertStatusUndefined) {

					alreadyAskedAboutCert = true;

					XmlDocument certxml = new XmlDocument();
					// LoadXml throws on null or malformed info; the outer catch ends the update,
					// and the flag set above keeps the dialog from being offered again.
					certxml.LoadXml(certInfo);

					FrmCertAgreement f = new FrmCertAgreement();

					string s = "";

					s += getCertInfoString("name", certxml);
					s += getCertInfoString("effectivedate", certxml);
					s += getCertInfoString("expiration", certxml);
					s += getCertInfoString("issuer", certxml);
					s += getCertInfoString("serial", certxml);

					f.txtCertificate.Text = s;

					// Accept is preselected and focused so pressing Enter accepts.
					f.rbAccept.Select();
					f.rbAccept.Focus();

					DialogResult r = f.ShowDialog(this);

					if (r == DialogResult.OK) {

						// After OK the flag is cleared, so the dialog can return if the client
						// still reports no decision. Any other result leaves it set and stops
						// further prompts.
						alreadyAskedAboutCert = false;

						try {
							if (f.rbAccept.Checked) {
								proxy.SetUserCertStatus(cCertStatusAccepted);
							}
							else {
								proxy.SetUserCertStatus(cCertStatusRejected);
							}
						}
						catch {
							// Shown when the decision could not be sent to the client.
							MessageBox.Show(TClientController.Resources.GetString("ConnectFailed"), TClientController.Resources.GetString("Title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}

			} catch {
				//Exceptions durch Trayicon.Visible ignorieren
			}

		}


		/*
		In diesem Timer wird zuerst die Kommunikation mit dem Client-Prozess erledigt (Stats holen), danach wird
		für die Grafikoperationen zum Icon aufbauen und Balloon-Tips einblenden der Hauptthread per invoke verwendet
		*/
		private void iconUpdateTimer_Tick(Object o) {

			// Runs on a thread-pool thread, so it touches no controls and only does proxy calls.
			try {

				//Status entsprechend der Fehlermeldung einstellen
				stats.Status = ClientStatus.Disconnected;

				// Defaults for a failed poll: if GetStats throws, the previous stats object keeps
				// the Disconnected status set just above. certStatus stays accepted, so no dialog
				// opens.
				certStatus = cCertStatusAccepted;

				try {

					//Versionsmichabgleich
					if (remoteVersion.ProxyVersion != localVersion.ProxyVersion) {

						// On a version mismatch the proxy is not queried at all and the previous
						// stats are kept.
						incompatible = true;

					} else
					{
						incompatible = false;

						//Aktuelle Statistiken holen
						stats = proxy.GetStats();

						//Zertifikatsstatus holen
						certStatus = proxy.GetUserCertStatus();

						//Wenn keine Entscheidung getroffen wurde, das Zertifikat holen
						if (certStatus == cCertStatusUndefined) {
							// Certificate details are fetched only while the user has not decided.
							certInfo = proxy.GetCertInfo();
						}
					}

				} catch {
				}

				// Invoke runs iconUpdate on the thread that created the notifier and waits for it.
				// Failures, such as a disposed handle, are swallowed by the outer catch.
				taskbarNotifier1.Invoke(new iconUpdaterDelegate(iconUpdate));

			} catch {
				//Exceptions durch Trayicon.Visible ignorieren
			}

		}

		/// <summary>
		/// Opens the configurator created in the constructor with the same proxy.
		/// </summary>
		private void miConfig_Click(object sender, System.EventArgs e) {

			configurator.Show();

		}

		/// <summary>
		/// The form is recreated if the user closed it, and is filled with the last stats before
		/// showing.
		/// </summary>
		private void miStatistics_Click(object sender, System.EventArgs e) {

			if (frmStatistics == null || frmStatistics.IsDisposed) frmStatistics = new FrmStatistics();

			frmStatistics.NewStats(stats);
			frmStatistics.Show();
		}

		/// <summary>
		/// Acknowledges all received files and bytes, restores the plain status icon and hides the
		/// popup. It serves the popup close click and a single click on the tray icon.
		/// </summary>
		private void notifier_resetNewFiles (object sender, System.EventArgs e) {

			if (stats != null) {
				currentFilesRecv = stats.FilesRecv;
				currentBytesRecv = stats.BytesRecv;
				notifyIcon.Icon = icons[(int)currentStatus];
				taskbarNotifier1.Hide();
			}

		}

		/// <summary>
		/// Launches the configured viewer, ignoring start failures, then acknowledges the new
		/// files.
		/// </summary>
		private void notifier_newFilesCmd(object sender, System.EventArgs e) {

			try {
				Process.Start((string)Config.Get("FendeTra.Controller.ExtViewer"));
			}
			catch {}

			notifier_resetNewFiles(sender, e);
		}

		/// <summary>
		/// Moves the baselines only when unacknowledged files exist and the client is Connected.
		/// Unlike notifier_resetNewFiles, it leaves the popup visible.
		/// </summary>
		private void notifyIcon_resetNewFiles(object sender, MouseEventArgs e) {

			if (stats != null && currentFilesRecv < stats.FilesRecv && currentStatus == ClientStatus.Connected) {
				currentFilesRecv = stats.FilesRecv;
				currentBytesRecv = stats.BytesRecv;
				notifyIcon.Icon = icons[(int)currentStatus];
			}

		}

		/// <summary>
		/// Double-click opens the external viewer; a missing or invalid path only skips the launch
		/// before the files are acknowledged.
		/// </summary>
		private void notifyIcon_DoubleClick(object sender, System.EventArgs e) {

			try {
				Process.Start((string)Config.Get("FendeTra.Controller.ExtViewer"));
			}
			catch {}

			notifyIcon_resetNewFiles(sender, null);
		}

		/// <summary>
		/// The settings form is recreated only when none exists or the last one was closed.
		/// </summary>
		private void miSettings_Click(object sender, System.EventArgs e) {
			if (frmSettings == null || frmSettings.IsDisposed) frmSettings = new FrmSettings();
			frmSettings.Show();
		}
	}
}
