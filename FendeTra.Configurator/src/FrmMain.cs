/*
 * Edits a TConfig fetched through a GalvoNor.IClientProxy in a tabbed dialog and sends the result
 * back. The constructor fetches the config and a user list XML, then LoadFromConfig spreads keys
 * across text boxes and three ListViews, whose rows carry extra sub-items beyond the visible
 * columns holding raw values such as GUIDs and scheduler codes. SaveToConfig reverses that mapping
 * onto a clone of currentConfig. The Save button validates, offers to create missing folders and
 * calls SendConfig, while closing compares a fresh SaveToConfig against currentConfig to decide
 * whether to ask first. The inbox list ends in a row standing for the plain SimpleIO.Inbox key,
 * and every inbox handler keeps that row last.
 */
namespace FendeTra.Configurator
{
	using System;
    using System.IO;
	using System.Collections;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Xml;
	
	public class FrmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Compares two ListView rows by the text of one sub-item, by String.Compare (culture-aware), and
		/// negates the result for Descending.
		/// </summary>
		class ListViewItemComparer : IComparer
		{
			/// <summary>
			/// Index of the sub-item compared; a row with fewer sub-items than this makes Compare
			/// throw.
			/// </summary>
			private int col;
			private SortOrder order;
			public ListViewItemComparer()
			{
				col = 0;
				order = SortOrder.Ascending;
			}
			public ListViewItemComparer(int column, SortOrder order)
			{
				col = column;
				this.order = order;
			}
			/// <summary>
			/// Both arguments are cast to ListViewItem; in ascending order "a" against "b" gives a
			/// negative value, which Descending turns positive.
			/// </summary>
			public int Compare(object x, object y)
			{
				int returnVal= -1;
				returnVal = String.Compare(((ListViewItem)x).SubItems[col].Text, 
					((ListViewItem)y).SubItems[col].Text);
				if (order == System.Windows.Forms.SortOrder.Descending)
					returnVal *= -1;

				return returnVal;
			}
		}

		private System.Windows.Forms.TabControl tab;
		private System.Windows.Forms.TabPage tabUser;
		private System.Windows.Forms.TabPage tabServer;
		private System.Windows.Forms.TabPage tabSettings;
		private System.Windows.Forms.GroupBox boxCert;
		private System.Windows.Forms.CheckBox chkExport;
		private System.Windows.Forms.Label lblKeySize;
		private System.Windows.Forms.ComboBox cmbKeySize;
		private System.Windows.Forms.CheckBox chkRequest;
		private System.Windows.Forms.Label lblUserGuid;
		private System.Windows.Forms.TextBox txtUserGuid;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.TextBox txtServerName;
		private System.Windows.Forms.Label lblServerName;
		private System.Windows.Forms.TextBox txtServerGuid;
		private System.Windows.Forms.Label lblServerGuid;
		private System.Windows.Forms.Label lblTimeout;
		private System.Windows.Forms.TextBox txtTimeout;
		private System.Windows.Forms.TextBox txtQueue;
		private System.Windows.Forms.Label lblQueue;
		private System.Windows.Forms.Label lblRemoting;
		private System.Windows.Forms.TextBox txtRemoting;
		private System.Windows.Forms.Label lblFragment;
		private System.Windows.Forms.TextBox txtFragment;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.TabPage tabConnection;
		private System.Windows.Forms.ListBox lstConnections;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RadioButton rbDirect;
		private System.Windows.Forms.RadioButton rbDialup;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox boxServer;
		private System.Windows.Forms.TabPage tabScheduler;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ListView lstScheduler;
		private System.Windows.Forms.ColumnHeader hdrType;
		private System.Windows.Forms.ColumnHeader hdrTime;
		private System.Windows.Forms.ColumnHeader hdrEvent;
		private System.Windows.Forms.Button btnRemoveScheduler;
		private System.Windows.Forms.Button btnAddScheduler;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// User directory from the proxy, queried by XPath over /userlist/user elements to turn
        /// GUIDs into display names and soltedex values; the same document is handed to
        /// frmDirectory.
        /// </summary>
        private System.Xml.XmlDocument userList;
        /// <summary>
        /// One schedule dialog reused for every add and edit; its combo and label texts also supply
        /// the scheduler row captions, so it must exist before LoadFromConfig runs.
        /// </summary>
        private FrmSchedule frmSchedule;
        /// <summary>
        /// One directory dialog shared by inbox and outbox edits and reset field by field before
        /// each showing; its GetAttr reads user attributes for the lookups here.
        /// </summary>
        private FrmDirectory frmDirectory;
		private System.Windows.Forms.Button btnEditScheduler;
		private System.Windows.Forms.TextBox txtRelativePath;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox grpRelativePath;
		private System.Windows.Forms.TextBox txtConnString1;
		private System.Windows.Forms.Label lblConnString1;
		private System.Windows.Forms.TextBox txtConnString2;
		private System.Windows.Forms.Label lblConnString2;
		/// <summary>
		/// Connection used by the Save path for folder checks and SendConfig; assigned at the end
		/// of the constructor.
		/// </summary>
		private GalvoNor.IClientProxy proxy;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.TabPage tabInbox;
		private System.Windows.Forms.TabPage tabOutbox;
		private System.Windows.Forms.TextBox txtArchiveDir;
		private System.Windows.Forms.ListView lstOutbox;
		private System.Windows.Forms.ColumnHeader hdrPath;
		private System.Windows.Forms.ColumnHeader hdrRecipient;
		private System.Windows.Forms.CheckBox chkArchive;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button btnRemoveOutbox;
		private System.Windows.Forms.Button btnAddOutbox;
		private System.Windows.Forms.Button btnEditOutbox;
		private System.Windows.Forms.Button btnRemoveInbox;
		private System.Windows.Forms.Button btnAddInbox;
		private System.Windows.Forms.ListView lstInbox;
		private System.Windows.Forms.ColumnHeader hdrInboxPath;
		private System.Windows.Forms.ColumnHeader hdrInboxSender;
		private System.Windows.Forms.Button btnEditInbox;
		private System.Windows.Forms.ColumnHeader hdrInboxMask;
		private System.Windows.Forms.Button btnUpInbox;
		private System.Windows.Forms.Button btnDownInbox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkSendConfig;
		private System.Windows.Forms.CheckBox chkAutoUpdates;
		private System.Windows.Forms.CheckBox chkSendLogs;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblDN_L;
		private System.Windows.Forms.TextBox txtDN_C;
		private System.Windows.Forms.Label lblDN_CN;
		private System.Windows.Forms.TextBox txtDN_CN;
		private System.Windows.Forms.Label lblDN_C;
		private System.Windows.Forms.TextBox txtDN_L;
		private System.Windows.Forms.TextBox txtDN_O;
		private System.Windows.Forms.Label lblDN_O;
		private System.Windows.Forms.ColumnHeader hdrMask;
		private System.Windows.Forms.ColumnHeader hdrArchive;
		private System.Windows.Forms.ColumnHeader hdrInfo;
		private System.Windows.Forms.ColumnHeader hdrGuid;
		private System.Windows.Forms.ColumnHeader hdrSoltedex;
	    /// <summary>
	    /// Last config fetched or sent: SaveToConfig clones it so keys this form does not edit
	    /// carry through, and the closing check compares against it.
	    /// </summary>
	    private TConfig currentConfig;

        /// <summary>
        /// Finds the user list entry whose guid attribute matches case-insensitively, and returns
        /// its soltedex attribute, or an empty string when no user matches.
        /// </summary>
        private string GetSoltedexFromGuid(string guid)
        {
            // The stored attribute is lowercased by translate and the argument by ToLowerInvariant,
            // so either side may be typed in any case.
            XmlNode node = userList.SelectSingleNode("/userlist/user[translate(@guid, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')=\"" + guid.ToLowerInvariant() + "\"]");
            // No matching user yields an empty soltedex column rather than an error.
            if(node==null)
                return string.Empty;

            string soltedex = frmDirectory.GetAttr(node, "soltedex", "", "");

            return soltedex;
        }
        
        /// <summary>
        /// Resolves a GUID to the user's displayasname with the same case-insensitive lookup,
        /// falling back to the GUID text itself when no user matches or the attribute is empty.
        /// </summary>
        private string GetUserNameFromGuid(string guid)
        {
            XmlNode node = userList.SelectSingleNode("/userlist/user[translate(@guid, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')=\"" + guid.ToLowerInvariant() + "\"]");
            if(node==null)
                return guid;

			string n = frmDirectory.GetAttr(node, "displayasname", "", "");
			if(n == "")
				return guid;
			else
				return n;
        }

		/// <summary>
		/// Returns the resource text for any sender when the string equals Guid.Empty.ToString()
		/// exactly, otherwise the name lookup; the comparison is on text, so the same GUID written
		/// with braces or upper case goes to the name lookup.
		/// </summary>
		private string GetSenderNameFromGuid(string guid)
		{
			if(guid == Guid.Empty.ToString())
				return TConfigurator.Resources.GetString("FrmMain.AnySender");
			else
				return GetUserNameFromGuid(guid);
		}
        
		/// <summary>
		/// Builds a new config from the controls without touching currentConfig. Parsing throws on
		/// a malformed GUID, a non-numeric number box or an empty key size; btnSave_Click reports
		/// that and FrmMain_Closing treats it as unsaved changes.
		/// </summary>
		public TConfig SaveToConfig()
		{
			// Cloning keeps every key the form does not show, so only the keys set below change.
			TConfig c = (TConfig)currentConfig.Clone();

            // CurrentUser
			c.Set("FendeTra.CurrentUser.Guid", new Guid(txtUserGuid.Text));
			c.Set("FendeTra.CurrentUser.Name", txtUserName.Text);
			c.Set("FendeTra.CurrentUser.Certificate.DN_CN", txtDN_CN.Text);
			c.Set("FendeTra.CurrentUser.Certificate.DN_O", txtDN_O.Text);
			c.Set("FendeTra.CurrentUser.Certificate.DN_L", txtDN_L.Text);
			c.Set("FendeTra.CurrentUser.Certificate.DN_C", txtDN_C.Text);
			c.Set("FendeTra.CurrentUser.Certificate.Exportable", chkExport.Checked);
			// SelectedItem is null when nothing is selected, and int.Parse then throws.
			c.Set("FendeTra.CurrentUser.Certificate.KeySize", int.Parse((string)cmbKeySize.SelectedItem));
			c.Set("FendeTra.CurrentUser.Certificate.Request", chkRequest.Checked);
            // SimpleIO
			c.Set("FendeTra.SimpleIO.NumInbox", lstInbox.Items.Count - 1);
			for(int i = 1; i <= lstInbox.Items.Count - 1; i++)
			{
				c.Set("FendeTra.SimpleIO.Inbox" + i + ".Path", lstInbox.Items[i-1].Text);
				c.Set("FendeTra.SimpleIO.Inbox" + i + ".Mask", lstInbox.Items[i-1].SubItems[1].Text);
				// Sub-items 3 to 5 hold XML folder, raw sender GUID and info mask; sub-item 2 is
				// only the display name and is not saved.
				c.Set("FendeTra.SimpleIO.Inbox" + i + ".XML", lstInbox.Items[i-1].SubItems[3].Text);
				c.Set("FendeTra.SimpleIO.Inbox" + i + ".From", new Guid(lstInbox.Items[i-1].SubItems[4].Text));
				c.Set("FendeTra.SimpleIO.Inbox" + i + ".InfoMask", lstInbox.Items[i-1].SubItems[5].Text);
			}
			// Only path and XML of the final row are stored, since its mask, sender and info are
			// fixed in LoadFromConfig. An empty list would make this index -1 and throw.
			c.Set("FendeTra.SimpleIO.Inbox", lstInbox.Items[lstInbox.Items.Count-1].Text);
			c.Set("FendeTra.SimpleIO.InboxXML", lstInbox.Items[lstInbox.Items.Count-1].SubItems[3].Text);

			c.Set("FendeTra.SimpleIO.Archive", chkArchive.Checked);
			c.Set("FendeTra.SimpleIO.ArchiveDir",txtArchiveDir.Text);
			// Outbox rows are numbered from 1 in their current display order, which may be a
			// sorted order chosen by column clicks.
			c.Set("FendeTra.SimpleIO.NumDirs", lstOutbox.Items.Count);
			for(int i = 1; i <= lstOutbox.Items.Count; i++)
			{
				c.Set("FendeTra.SimpleIO.Directory" + i + ".Path", lstOutbox.Items[i-1].Text);
				// Sub-item 3 is the mask and 4 the raw recipient GUID; sub-items 1 and 2 are
				// looked-up names, rebuilt on load rather than saved.
				c.Set("FendeTra.SimpleIO.Directory" + i + ".Mask", lstOutbox.Items[i-1].SubItems[3].Text);
				c.Set("FendeTra.SimpleIO.Directory" + i + ".To", new Guid(lstOutbox.Items[i-1].SubItems[4].Text));
				c.Set("FendeTra.SimpleIO.Directory" + i + ".Archive", lstOutbox.Items[i-1].SubItems[5].Text);
				c.Set("FendeTra.SimpleIO.Directory" + i + ".Info", lstOutbox.Items[i-1].SubItems[6].Text);
			}
            // Scheduler
			c.Set("FendeTra.Scheduler.NumEntries", lstScheduler.Items.Count);
			for(int i = 1; i <= lstScheduler.Items.Count; i++)
			{
				// Scheduler rows keep type, time and event as integers in sub-items 3 to 5; the
				// visible columns are captions only.
				c.Set("FendeTra.Scheduler.Entry" + i + ".Type", int.Parse(lstScheduler.Items[i-1].SubItems[3].Text));
				c.Set("FendeTra.Scheduler.Entry" + i + ".Time", int.Parse(lstScheduler.Items[i-1].SubItems[4].Text));
				c.Set("FendeTra.Scheduler.Entry" + i + ".When", int.Parse(lstScheduler.Items[i-1].SubItems[5].Text));
			}
            // Server
			c.Set("FendeTra.Server.Guid", new Guid(txtServerGuid.Text));
			c.Set("FendeTra.Server.Name", txtServerName.Text);
			c.Set("FendeTra.Server.ConnectionString1", txtConnString1.Text);
			c.Set("FendeTra.Server.ConnectionString2", txtConnString2.Text);
			// The timeout box is in seconds and stored in milliseconds: 30 becomes 30000.
			c.Set("FendeTra.Server.Timeout", int.Parse(txtTimeout.Text) * 1000);
			c.Set("FendeTra.Server.Queue", txtQueue.Text);
            // Settings
			c.Set("FendeTra.RelativePath", txtRelativePath.Text);
			// The fragment box is in kilobytes: 64 becomes 65536 bytes.
			c.Set("FendeTra.FragmentSize", int.Parse(txtFragment.Text) * 1024);
			c.Set("FendeTra.Remoting.Port", int.Parse(txtRemoting.Text));
			c.Set("FendeTra.SendConfig",chkSendConfig.Checked);
			c.Set("FendeTra.SendLogs",chkSendLogs.Checked);
			c.Set("FendeTra.AutoUpdates",chkAutoUpdates.Checked);

			return c;
		}

        /// <summary>
        /// Builds a scheduler row from its integer codes: type 0 shows the dialog's every and
        /// minutes label texts around the number, type 1 shows a minute count as hour:minute, type
        /// 2 leaves the time blank. The event caption comes from cmbEvent by index, and the three
        /// codes are appended as sub-items 3 to 5 so edits and saves can read them back. A type
        /// outside 0 to 2 leaves item null, so the next SubItems access throws.
        /// </summary>
        private ListViewItem newSchedulerItem(int type, int time, int when)
        {
            ListViewItem item = null ;
            if(type==0)
            {
                item = new ListViewItem( (string)frmSchedule.cmbType.Items[0] );
                string t = frmSchedule.lblEvery.Text + " " + time + " " + frmSchedule.lblMinutes.Text;
                item.SubItems.Add(t);
            }
            if(type==1)
            {
                item = new ListViewItem( (string)frmSchedule.cmbType.Items[1] );
                // Worked example: time 545 gives 545/60 = 9 and 545%60 = 5, padded to "9:05"; 600
                // gives "10:00".
                string t = "" + (time/60) + ":";
                if((time%60)<10)
                    t += "0";
                t += (time%60);
                item.SubItems.Add(t);
            }
            if(type==2)
            {
                item = new ListViewItem( (string)frmSchedule.cmbType.Items[2] );
                string t = "";
                item.SubItems.Add(t);
            }
            
            if(when==0)
                item.SubItems.Add( (string)frmSchedule.cmbEvent.Items[0] );
            else if(when==1)
                item.SubItems.Add( (string)frmSchedule.cmbEvent.Items[1] );
            else if(when==2)
                item.SubItems.Add( (string)frmSchedule.cmbEvent.Items[2] );
            
            item.SubItems.Add( type.ToString() );
            item.SubItems.Add( time.ToString() );
            item.SubItems.Add( when.ToString() );
            
            return item;
        }

        /// <summary>
        /// Fills the controls from config. Rows are appended without clearing the lists, so each
        /// call adds to what is shown; the constructor calls it once. Needs userList and both child
        /// forms in place for name lookups and scheduler captions.
        /// </summary>
        public void LoadFromConfig(TConfig config)
		{
            // CurrentUser
			txtUserGuid.Text = ((Guid)config.Get("FendeTra.CurrentUser.Guid")).ToString();
			txtUserName.Text = (string)config.Get("FendeTra.CurrentUser.Name");
			txtDN_CN.Text = (string)config.Get("FendeTra.CurrentUser.Certificate.DN_CN", "");
			txtDN_O.Text = (string)config.Get("FendeTra.CurrentUser.Certificate.DN_O", "");
			txtDN_L.Text = (string)config.Get("FendeTra.CurrentUser.Certificate.DN_L", "");
			txtDN_C.Text = (string)config.Get("FendeTra.CurrentUser.Certificate.DN_C", "");
			chkExport.Checked = (bool)config.Get("FendeTra.CurrentUser.Certificate.Exportable");
			// FindString matches by prefix and returns -1 when nothing matches, which leaves the
			// combo with no selection.
			cmbKeySize.SelectedIndex = cmbKeySize.FindString(((int)config.Get("FendeTra.CurrentUser.Certificate.KeySize")).ToString());
			chkRequest.Checked = (bool)config.Get("FendeTra.CurrentUser.Certificate.Request");

			// Same rule as the radio button handlers: the connection list is usable only for
			// dial-up.
			lstConnections.Enabled = rbDialup.Checked;

            // SimpleIO
			int numInbox = (int)config.Get("FendeTra.SimpleIO.NumInbox");
			for(int i = 1; i <= numInbox; i++)
			{
				ListViewItem item = new ListViewItem( (string)config.Get("FendeTra.SimpleIO.Inbox"+i+".Path") );
				item.SubItems.Add( (string)config.Get("FendeTra.SimpleIO.Inbox"+i+".Mask") );
				// The sender GUID is read twice, once for the shown name and once as the raw text
				// in sub-item 4 that SaveToConfig parses back.
				item.SubItems.Add( GetSenderNameFromGuid(((Guid)config.Get("FendeTra.SimpleIO.Inbox"+i+".From")).ToString()) );
				item.SubItems.Add( (string)config.Get("FendeTra.SimpleIO.Inbox"+i+".XML") );
				item.SubItems.Add(((Guid)config.Get("FendeTra.SimpleIO.Inbox"+i+".From")).ToString());
				item.SubItems.Add((string)config.Get("FendeTra.SimpleIO.Inbox"+i+".InfoMask", ""));
				lstInbox.Items.Add(item);
			}
			// The plain Inbox key becomes the final row, with mask *.*, any sender, the empty GUID
			// and no info mask; SaveToConfig writes back only its path and XML.
			ListViewItem delItem = new ListViewItem( (string)config.Get("FendeTra.SimpleIO.Inbox") );
			delItem.SubItems.Add("*.*");
			delItem.SubItems.Add(TConfigurator.Resources.GetString("FrmMain.AnySender"));
			delItem.SubItems.Add( (string)config.Get("FendeTra.SimpleIO.InboxXML") );
			delItem.SubItems.Add(Guid.Empty.ToString());
			delItem.SubItems.Add("");
			lstInbox.Items.Add(delItem);

			chkArchive.Checked = (bool)config.Get("FendeTra.SimpleIO.Archive");
			txtArchiveDir.Text = (string)config.Get("FendeTra.SimpleIO.ArchiveDir");
			// The archive folder box follows the checkbox, as chkArchive_CheckedChanged does
			// afterwards.
			txtArchiveDir.Enabled = chkArchive.Checked;
			int numDirs = (int)config.Get("FendeTra.SimpleIO.NumDirs");
			for(int i = 1; i <= numDirs; i++)
			{
				ListViewItem item = new ListViewItem( (string)config.Get("FendeTra.SimpleIO.Directory"+i+".Path") );
				// The recipient GUID is stored once and shown through three columns: soltedex name,
				// user name and raw GUID.
				item.SubItems.Add(GetSoltedexFromGuid(((Guid)config.Get("FendeTra.SimpleIO.Directory"+i+".To")).ToString()));
                item.SubItems.Add(GetUserNameFromGuid(((Guid)config.Get("FendeTra.SimpleIO.Directory" + i + ".To")).ToString()));
				item.SubItems.Add( (string)config.Get("FendeTra.SimpleIO.Directory"+i+".Mask") );
				item.SubItems.Add( ((Guid)config.Get("FendeTra.SimpleIO.Directory"+i+".To")).ToString() );
				item.SubItems.Add( (string)config.Get("FendeTra.SimpleIO.Directory"+i+".Archive","") );
				item.SubItems.Add( (string)config.Get("FendeTra.SimpleIO.Directory"+i+".Info","") );
				lstOutbox.Items.Add(item);
			}

            // Scheduler
			int numScheduler = (int)config.Get("FendeTra.Scheduler.NumEntries");
			for(int i = 1; i <= numScheduler; i++)
			{
				int type = (int)config.Get("FendeTra.Scheduler.Entry"+i+".Type");
				int time = (int)config.Get("FendeTra.Scheduler.Entry"+i+".Time");
				int when = (int)config.Get("FendeTra.Scheduler.Entry"+i+".When");
				
                lstScheduler.Items.Add(newSchedulerItem(type, time, when));
			}
            // Server
			txtServerGuid.Text = ((Guid)config.Get("FendeTra.Server.Guid")).ToString();
			txtServerName.Text = (string)config.Get("FendeTra.Server.Name");
			txtConnString1.Text = (string)config.Get("FendeTra.Server.ConnectionString1");
			txtConnString2.Text = (string)config.Get("FendeTra.Server.ConnectionString2");
			// Integer division shows whole seconds: a stored 1500 ms appears as 1, and saving then
			// writes 1000.
			txtTimeout.Text = ((int)config.Get("FendeTra.Server.Timeout") / 1000).ToString();
			txtQueue.Text = (string)config.Get("FendeTra.Server.Queue");
            // Settings
			txtRelativePath.Text = (string)config.Get("FendeTra.RelativePath");
			// Same truncation for fragments: 1500 bytes appears as 1 and saves back as 1024.
			txtFragment.Text = ((int)config.Get("FendeTra.FragmentSize") / 1024).ToString();
			txtRemoting.Text = ((int)config.Get("FendeTra.Remoting.Port")).ToString();
			chkSendConfig.Checked = (bool)config.Get("FendeTra.SendConfig");
			chkSendLogs.Checked = (bool)config.Get("FendeTra.SendLogs");
			chkAutoUpdates.Checked = (bool)config.Get("FendeTra.AutoUpdates");

		}

		/// <summary>
		/// -1 matches no column, so the first click on any column starts ascending.
		/// </summary>
		private int sortColumn = -1;

		/// <summary>
		/// Order matters: child forms and userList must exist before LoadFromConfig, because
		/// scheduler captions come from frmSchedule and outbox names from userList through
		/// frmDirectory.GetAttr.
		/// </summary>
		public FrmMain(GalvoNor.IClientProxy proxy)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Create child forms
			frmSchedule = new FrmSchedule();
			frmDirectory = new FrmDirectory();

			// Load our config
			TConfig c = proxy.GetConfig();

			// Load our list of users
			userList = new XmlDocument();
			// LoadXml throws on malformed text, so a bad user list stops construction.
			userList.LoadXml(proxy.GetUserList());
			
            frmDirectory.FeedList(userList);

			// Load information from the config						
			currentConfig = c;

			// The connection tab is taken out of view though its controls are still created and
			// wired; page 0 is then the user tab.
			tab.TabPages.Remove(tabConnection);
			tab.SelectedIndex = 0;

			LoadFromConfig(c);
            
			// Nothing before this line reads the field, only the parameter, so storing it last is
			// enough.
			this.proxy = proxy;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// The child dialogs are shown with ShowDialog, which does not dispose them on
				// close, so this form releases them.
				frmSchedule.Dispose();
				frmDirectory.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
			this.tab = new System.Windows.Forms.TabControl();
			this.tabUser = new System.Windows.Forms.TabPage();
			this.boxCert = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtDN_O = new System.Windows.Forms.TextBox();
			this.txtDN_CN = new System.Windows.Forms.TextBox();
			this.txtDN_L = new System.Windows.Forms.TextBox();
			this.lblDN_L = new System.Windows.Forms.Label();
			this.txtDN_C = new System.Windows.Forms.TextBox();
			this.lblDN_CN = new System.Windows.Forms.Label();
			this.lblDN_C = new System.Windows.Forms.Label();
			this.lblDN_O = new System.Windows.Forms.Label();
			this.chkRequest = new System.Windows.Forms.CheckBox();
			this.cmbKeySize = new System.Windows.Forms.ComboBox();
			this.lblKeySize = new System.Windows.Forms.Label();
			this.chkExport = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblUserName = new System.Windows.Forms.Label();
			this.txtUserGuid = new System.Windows.Forms.TextBox();
			this.lblUserGuid = new System.Windows.Forms.Label();
			this.tabInbox = new System.Windows.Forms.TabPage();
			this.btnDownInbox = new System.Windows.Forms.Button();
			this.btnUpInbox = new System.Windows.Forms.Button();
			this.btnRemoveInbox = new System.Windows.Forms.Button();
			this.btnAddInbox = new System.Windows.Forms.Button();
			this.lstInbox = new System.Windows.Forms.ListView();
			this.hdrInboxPath = new System.Windows.Forms.ColumnHeader();
			this.hdrInboxMask = new System.Windows.Forms.ColumnHeader();
			this.hdrInboxSender = new System.Windows.Forms.ColumnHeader();
			this.btnEditInbox = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.tabOutbox = new System.Windows.Forms.TabPage();
			this.label10 = new System.Windows.Forms.Label();
			this.txtArchiveDir = new System.Windows.Forms.TextBox();
			this.btnRemoveOutbox = new System.Windows.Forms.Button();
			this.btnAddOutbox = new System.Windows.Forms.Button();
			this.lstOutbox = new System.Windows.Forms.ListView();
			this.hdrPath = new System.Windows.Forms.ColumnHeader();
			this.hdrSoltedex = new System.Windows.Forms.ColumnHeader();
			this.hdrRecipient = new System.Windows.Forms.ColumnHeader();
			this.hdrMask = new System.Windows.Forms.ColumnHeader();
			this.hdrGuid = new System.Windows.Forms.ColumnHeader();
			this.hdrArchive = new System.Windows.Forms.ColumnHeader();
			this.hdrInfo = new System.Windows.Forms.ColumnHeader();
			this.btnEditOutbox = new System.Windows.Forms.Button();
			this.chkArchive = new System.Windows.Forms.CheckBox();
			this.tabScheduler = new System.Windows.Forms.TabPage();
			this.btnEditScheduler = new System.Windows.Forms.Button();
			this.btnRemoveScheduler = new System.Windows.Forms.Button();
			this.btnAddScheduler = new System.Windows.Forms.Button();
			this.lstScheduler = new System.Windows.Forms.ListView();
			this.hdrType = new System.Windows.Forms.ColumnHeader();
			this.hdrTime = new System.Windows.Forms.ColumnHeader();
			this.hdrEvent = new System.Windows.Forms.ColumnHeader();
			this.label9 = new System.Windows.Forms.Label();
			this.tabServer = new System.Windows.Forms.TabPage();
			this.txtConnString2 = new System.Windows.Forms.TextBox();
			this.lblConnString2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtQueue = new System.Windows.Forms.TextBox();
			this.lblQueue = new System.Windows.Forms.Label();
			this.txtConnString1 = new System.Windows.Forms.TextBox();
			this.lblConnString1 = new System.Windows.Forms.Label();
			this.txtTimeout = new System.Windows.Forms.TextBox();
			this.lblTimeout = new System.Windows.Forms.Label();
			this.txtServerName = new System.Windows.Forms.TextBox();
			this.lblServerName = new System.Windows.Forms.Label();
			this.txtServerGuid = new System.Windows.Forms.TextBox();
			this.lblServerGuid = new System.Windows.Forms.Label();
			this.boxServer = new System.Windows.Forms.GroupBox();
			this.tabConnection = new System.Windows.Forms.TabPage();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.rbDirect = new System.Windows.Forms.RadioButton();
			this.rbDialup = new System.Windows.Forms.RadioButton();
			this.lstConnections = new System.Windows.Forms.ListBox();
			this.tabSettings = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkAutoUpdates = new System.Windows.Forms.CheckBox();
			this.chkSendLogs = new System.Windows.Forms.CheckBox();
			this.chkSendConfig = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtFragment = new System.Windows.Forms.TextBox();
			this.lblFragment = new System.Windows.Forms.Label();
			this.txtRemoting = new System.Windows.Forms.TextBox();
			this.lblRemoting = new System.Windows.Forms.Label();
			this.txtRelativePath = new System.Windows.Forms.TextBox();
			this.grpRelativePath = new System.Windows.Forms.GroupBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.tab.SuspendLayout();
			this.tabUser.SuspendLayout();
			this.boxCert.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabInbox.SuspendLayout();
			this.tabOutbox.SuspendLayout();
			this.tabScheduler.SuspendLayout();
			this.tabServer.SuspendLayout();
			this.tabConnection.SuspendLayout();
			this.tabSettings.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// tab
			// 
			resources.ApplyResources(this.tab, "tab");
			this.tab.Controls.Add(this.tabUser);
			this.tab.Controls.Add(this.tabInbox);
			this.tab.Controls.Add(this.tabOutbox);
			this.tab.Controls.Add(this.tabScheduler);
			this.tab.Controls.Add(this.tabServer);
			this.tab.Controls.Add(this.tabConnection);
			this.tab.Controls.Add(this.tabSettings);
			this.tab.Name = "tab";
			this.tab.SelectedIndex = 0;
			// 
			// tabUser
			// 
			this.tabUser.Controls.Add(this.boxCert);
			this.tabUser.Controls.Add(this.label1);
			this.tabUser.Controls.Add(this.txtUserName);
			this.tabUser.Controls.Add(this.lblUserName);
			this.tabUser.Controls.Add(this.txtUserGuid);
			this.tabUser.Controls.Add(this.lblUserGuid);
			resources.ApplyResources(this.tabUser, "tabUser");
			this.tabUser.Name = "tabUser";
			// 
			// boxCert
			// 
			resources.ApplyResources(this.boxCert, "boxCert");
			this.boxCert.Controls.Add(this.groupBox2);
			this.boxCert.Controls.Add(this.chkRequest);
			this.boxCert.Controls.Add(this.cmbKeySize);
			this.boxCert.Controls.Add(this.lblKeySize);
			this.boxCert.Controls.Add(this.chkExport);
			this.boxCert.Controls.Add(this.label3);
			this.boxCert.Name = "boxCert";
			this.boxCert.TabStop = false;
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.txtDN_O);
			this.groupBox2.Controls.Add(this.txtDN_CN);
			this.groupBox2.Controls.Add(this.txtDN_L);
			this.groupBox2.Controls.Add(this.lblDN_L);
			this.groupBox2.Controls.Add(this.txtDN_C);
			this.groupBox2.Controls.Add(this.lblDN_CN);
			this.groupBox2.Controls.Add(this.lblDN_C);
			this.groupBox2.Controls.Add(this.lblDN_O);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// txtDN_O
			// 
			resources.ApplyResources(this.txtDN_O, "txtDN_O");
			this.txtDN_O.Name = "txtDN_O";
			// 
			// txtDN_CN
			// 
			resources.ApplyResources(this.txtDN_CN, "txtDN_CN");
			this.txtDN_CN.Name = "txtDN_CN";
			// 
			// txtDN_L
			// 
			resources.ApplyResources(this.txtDN_L, "txtDN_L");
			this.txtDN_L.Name = "txtDN_L";
			// 
			// lblDN_L
			// 
			resources.ApplyResources(this.lblDN_L, "lblDN_L");
			this.lblDN_L.Name = "lblDN_L";
			// 
			// txtDN_C
			// 
			resources.ApplyResources(this.txtDN_C, "txtDN_C");
			this.txtDN_C.Name = "txtDN_C";
			// 
			// lblDN_CN
			// 
			resources.ApplyResources(this.lblDN_CN, "lblDN_CN");
			this.lblDN_CN.Name = "lblDN_CN";
			// 
			// lblDN_C
			// 
			resources.ApplyResources(this.lblDN_C, "lblDN_C");
			this.lblDN_C.Name = "lblDN_C";
			// 
			// lblDN_O
			// 
			resources.ApplyResources(this.lblDN_O, "lblDN_O");
			this.lblDN_O.Name = "lblDN_O";
			// 
			// chkRequest
			// 
			resources.ApplyResources(this.chkRequest, "chkRequest");
			this.chkRequest.Name = "chkRequest";
			// 
			// cmbKeySize
			// 
			this.cmbKeySize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbKeySize, "cmbKeySize");
			this.cmbKeySize.Items.AddRange(new object[] {
															resources.GetString("cmbKeySize.Items"),
															resources.GetString("cmbKeySize.Items1"),
															resources.GetString("cmbKeySize.Items2"),
															resources.GetString("cmbKeySize.Items3"),
															resources.GetString("cmbKeySize.Items4")});
			this.cmbKeySize.Name = "cmbKeySize";
			// 
			// lblKeySize
			// 
			resources.ApplyResources(this.lblKeySize, "lblKeySize");
			this.lblKeySize.Name = "lblKeySize";
			// 
			// chkExport
			// 
			resources.ApplyResources(this.chkExport, "chkExport");
			this.chkExport.Name = "chkExport";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// txtUserName
			// 
			resources.ApplyResources(this.txtUserName, "txtUserName");
			this.txtUserName.Name = "txtUserName";
			// 
			// lblUserName
			// 
			resources.ApplyResources(this.lblUserName, "lblUserName");
			this.lblUserName.Name = "lblUserName";
			// 
			// txtUserGuid
			// 
			resources.ApplyResources(this.txtUserGuid, "txtUserGuid");
			this.txtUserGuid.Name = "txtUserGuid";
			this.txtUserGuid.Validating += new System.ComponentModel.CancelEventHandler(this.txtGuid_Validating);
			this.txtUserGuid.Validated += new System.EventHandler(this.txt_Validated);
			// 
			// lblUserGuid
			// 
			resources.ApplyResources(this.lblUserGuid, "lblUserGuid");
			this.lblUserGuid.Name = "lblUserGuid";
			// 
			// tabInbox
			// 
			this.tabInbox.Controls.Add(this.btnDownInbox);
			this.tabInbox.Controls.Add(this.btnUpInbox);
			this.tabInbox.Controls.Add(this.btnRemoveInbox);
			this.tabInbox.Controls.Add(this.btnAddInbox);
			this.tabInbox.Controls.Add(this.lstInbox);
			this.tabInbox.Controls.Add(this.btnEditInbox);
			this.tabInbox.Controls.Add(this.label8);
			resources.ApplyResources(this.tabInbox, "tabInbox");
			this.tabInbox.Name = "tabInbox";
			// 
			// btnDownInbox
			// 
			resources.ApplyResources(this.btnDownInbox, "btnDownInbox");
			this.btnDownInbox.Name = "btnDownInbox";
			this.btnDownInbox.Click += new System.EventHandler(this.btnDownInbox_Click);
			// 
			// btnUpInbox
			// 
			resources.ApplyResources(this.btnUpInbox, "btnUpInbox");
			this.btnUpInbox.Name = "btnUpInbox";
			this.btnUpInbox.Click += new System.EventHandler(this.btnUpInbox_Click);
			// 
			// btnRemoveInbox
			// 
			resources.ApplyResources(this.btnRemoveInbox, "btnRemoveInbox");
			this.btnRemoveInbox.Name = "btnRemoveInbox";
			this.btnRemoveInbox.Click += new System.EventHandler(this.btnRemoveInbox_Click);
			// 
			// btnAddInbox
			// 
			resources.ApplyResources(this.btnAddInbox, "btnAddInbox");
			this.btnAddInbox.Name = "btnAddInbox";
			this.btnAddInbox.Click += new System.EventHandler(this.btnAddInbox_Click);
			// 
			// lstInbox
			// 
			resources.ApplyResources(this.lstInbox, "lstInbox");
			this.lstInbox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.hdrInboxPath,
																						this.hdrInboxMask,
																						this.hdrInboxSender});
			this.lstInbox.FullRowSelect = true;
			this.lstInbox.MultiSelect = false;
			this.lstInbox.Name = "lstInbox";
			this.lstInbox.UseCompatibleStateImageBehavior = false;
			this.lstInbox.View = System.Windows.Forms.View.Details;
			this.lstInbox.DoubleClick += new System.EventHandler(this.lstInbox_DoubleClick);
			// 
			// hdrInboxPath
			// 
			resources.ApplyResources(this.hdrInboxPath, "hdrInboxPath");
			// 
			// hdrInboxMask
			// 
			resources.ApplyResources(this.hdrInboxMask, "hdrInboxMask");
			// 
			// hdrInboxSender
			// 
			resources.ApplyResources(this.hdrInboxSender, "hdrInboxSender");
			// 
			// btnEditInbox
			// 
			resources.ApplyResources(this.btnEditInbox, "btnEditInbox");
			this.btnEditInbox.Name = "btnEditInbox";
			this.btnEditInbox.Click += new System.EventHandler(this.btnEditInbox_Click);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// tabOutbox
			// 
			this.tabOutbox.Controls.Add(this.label10);
			this.tabOutbox.Controls.Add(this.txtArchiveDir);
			this.tabOutbox.Controls.Add(this.btnRemoveOutbox);
			this.tabOutbox.Controls.Add(this.btnAddOutbox);
			this.tabOutbox.Controls.Add(this.lstOutbox);
			this.tabOutbox.Controls.Add(this.btnEditOutbox);
			this.tabOutbox.Controls.Add(this.chkArchive);
			resources.ApplyResources(this.tabOutbox, "tabOutbox");
			this.tabOutbox.Name = "tabOutbox";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// txtArchiveDir
			// 
			resources.ApplyResources(this.txtArchiveDir, "txtArchiveDir");
			this.txtArchiveDir.Name = "txtArchiveDir";
			// 
			// btnRemoveOutbox
			// 
			resources.ApplyResources(this.btnRemoveOutbox, "btnRemoveOutbox");
			this.btnRemoveOutbox.Name = "btnRemoveOutbox";
			this.btnRemoveOutbox.Click += new System.EventHandler(this.btnRemoveOutbox_Click);
			// 
			// btnAddOutbox
			// 
			resources.ApplyResources(this.btnAddOutbox, "btnAddOutbox");
			this.btnAddOutbox.Name = "btnAddOutbox";
			this.btnAddOutbox.Click += new System.EventHandler(this.btnAddOutbox_Click);
			// 
			// lstOutbox
			// 
			resources.ApplyResources(this.lstOutbox, "lstOutbox");
			this.lstOutbox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.hdrPath,
																						this.hdrSoltedex,
																						this.hdrRecipient,
																						this.hdrMask,
																						this.hdrGuid,
																						this.hdrArchive,
																						this.hdrInfo});
			this.lstOutbox.FullRowSelect = true;
			this.lstOutbox.MultiSelect = false;
			this.lstOutbox.Name = "lstOutbox";
			this.lstOutbox.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lstOutbox.UseCompatibleStateImageBehavior = false;
			this.lstOutbox.View = System.Windows.Forms.View.Details;
			this.lstOutbox.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstOutbox_ColumnClick);
			this.lstOutbox.DoubleClick += new System.EventHandler(this.lstOutbox_DoubleClick);
			// 
			// hdrPath
			// 
			resources.ApplyResources(this.hdrPath, "hdrPath");
			// 
			// hdrSoltedex
			// 
			resources.ApplyResources(this.hdrSoltedex, "hdrSoltedex");
			// 
			// hdrRecipient
			// 
			resources.ApplyResources(this.hdrRecipient, "hdrRecipient");
			// 
			// hdrMask
			// 
			resources.ApplyResources(this.hdrMask, "hdrMask");
			// 
			// hdrGuid
			// 
			resources.ApplyResources(this.hdrGuid, "hdrGuid");
			// 
			// hdrArchive
			// 
			resources.ApplyResources(this.hdrArchive, "hdrArchive");
			// 
			// hdrInfo
			// 
			resources.ApplyResources(this.hdrInfo, "hdrInfo");
			// 
			// btnEditOutbox
			// 
			resources.ApplyResources(this.btnEditOutbox, "btnEditOutbox");
			this.btnEditOutbox.Name = "btnEditOutbox";
			this.btnEditOutbox.Click += new System.EventHandler(this.btnEditOutbox_Click);
			// 
			// chkArchive
			// 
			resources.ApplyResources(this.chkArchive, "chkArchive");
			this.chkArchive.Name = "chkArchive";
			this.chkArchive.CheckedChanged += new System.EventHandler(this.chkArchive_CheckedChanged);
			// 
			// tabScheduler
			// 
			this.tabScheduler.Controls.Add(this.btnEditScheduler);
			this.tabScheduler.Controls.Add(this.btnRemoveScheduler);
			this.tabScheduler.Controls.Add(this.btnAddScheduler);
			this.tabScheduler.Controls.Add(this.lstScheduler);
			this.tabScheduler.Controls.Add(this.label9);
			resources.ApplyResources(this.tabScheduler, "tabScheduler");
			this.tabScheduler.Name = "tabScheduler";
			// 
			// btnEditScheduler
			// 
			resources.ApplyResources(this.btnEditScheduler, "btnEditScheduler");
			this.btnEditScheduler.Name = "btnEditScheduler";
			this.btnEditScheduler.Click += new System.EventHandler(this.btnEditScheduler_Click);
			// 
			// btnRemoveScheduler
			// 
			resources.ApplyResources(this.btnRemoveScheduler, "btnRemoveScheduler");
			this.btnRemoveScheduler.Name = "btnRemoveScheduler";
			this.btnRemoveScheduler.Click += new System.EventHandler(this.btnRemoveScheduler_Click);
			// 
			// btnAddScheduler
			// 
			resources.ApplyResources(this.btnAddScheduler, "btnAddScheduler");
			this.btnAddScheduler.Name = "btnAddScheduler";
			this.btnAddScheduler.Click += new System.EventHandler(this.btnAddScheduler_Click);
			// 
			// lstScheduler
			// 
			resources.ApplyResources(this.lstScheduler, "lstScheduler");
			this.lstScheduler.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.hdrType,
																							this.hdrTime,
																							this.hdrEvent});
			this.lstScheduler.FullRowSelect = true;
			this.lstScheduler.MultiSelect = false;
			this.lstScheduler.Name = "lstScheduler";
			this.lstScheduler.UseCompatibleStateImageBehavior = false;
			this.lstScheduler.View = System.Windows.Forms.View.Details;
			this.lstScheduler.DoubleClick += new System.EventHandler(this.lstScheduler_DoubleClick);
			// 
			// hdrType
			// 
			resources.ApplyResources(this.hdrType, "hdrType");
			// 
			// hdrTime
			// 
			resources.ApplyResources(this.hdrTime, "hdrTime");
			// 
			// hdrEvent
			// 
			resources.ApplyResources(this.hdrEvent, "hdrEvent");
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// tabServer
			// 
			this.tabServer.Controls.Add(this.txtConnString2);
			this.tabServer.Controls.Add(this.lblConnString2);
			this.tabServer.Controls.Add(this.label4);
			this.tabServer.Controls.Add(this.txtQueue);
			this.tabServer.Controls.Add(this.lblQueue);
			this.tabServer.Controls.Add(this.txtConnString1);
			this.tabServer.Controls.Add(this.lblConnString1);
			this.tabServer.Controls.Add(this.txtTimeout);
			this.tabServer.Controls.Add(this.lblTimeout);
			this.tabServer.Controls.Add(this.txtServerName);
			this.tabServer.Controls.Add(this.lblServerName);
			this.tabServer.Controls.Add(this.txtServerGuid);
			this.tabServer.Controls.Add(this.lblServerGuid);
			this.tabServer.Controls.Add(this.boxServer);
			resources.ApplyResources(this.tabServer, "tabServer");
			this.tabServer.Name = "tabServer";
			// 
			// txtConnString2
			// 
			resources.ApplyResources(this.txtConnString2, "txtConnString2");
			this.txtConnString2.Name = "txtConnString2";
			// 
			// lblConnString2
			// 
			resources.ApplyResources(this.lblConnString2, "lblConnString2");
			this.lblConnString2.Name = "lblConnString2";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// txtQueue
			// 
			resources.ApplyResources(this.txtQueue, "txtQueue");
			this.txtQueue.Name = "txtQueue";
			// 
			// lblQueue
			// 
			resources.ApplyResources(this.lblQueue, "lblQueue");
			this.lblQueue.Name = "lblQueue";
			// 
			// txtConnString1
			// 
			resources.ApplyResources(this.txtConnString1, "txtConnString1");
			this.txtConnString1.Name = "txtConnString1";
			// 
			// lblConnString1
			// 
			resources.ApplyResources(this.lblConnString1, "lblConnString1");
			this.lblConnString1.Name = "lblConnString1";
			// 
			// txtTimeout
			// 
			resources.ApplyResources(this.txtTimeout, "txtTimeout");
			this.txtTimeout.Name = "txtTimeout";
			// 
			// lblTimeout
			// 
			resources.ApplyResources(this.lblTimeout, "lblTimeout");
			this.lblTimeout.Name = "lblTimeout";
			// 
			// txtServerName
			// 
			resources.ApplyResources(this.txtServerName, "txtServerName");
			this.txtServerName.Name = "txtServerName";
			// 
			// lblServerName
			// 
			resources.ApplyResources(this.lblServerName, "lblServerName");
			this.lblServerName.Name = "lblServerName";
			// 
			// txtServerGuid
			// 
			resources.ApplyResources(this.txtServerGuid, "txtServerGuid");
			this.txtServerGuid.Name = "txtServerGuid";
			this.txtServerGuid.Validating += new System.ComponentModel.CancelEventHandler(this.txtGuid_Validating);
			this.txtServerGuid.Validated += new System.EventHandler(this.txt_Validated);
			// 
			// lblServerGuid
			// 
			resources.ApplyResources(this.lblServerGuid, "lblServerGuid");
			this.lblServerGuid.Name = "lblServerGuid";
			// 
			// boxServer
			// 
			resources.ApplyResources(this.boxServer, "boxServer");
			this.boxServer.Name = "boxServer";
			this.boxServer.TabStop = false;
			// 
			// tabConnection
			// 
			this.tabConnection.Controls.Add(this.label6);
			this.tabConnection.Controls.Add(this.label5);
			this.tabConnection.Controls.Add(this.rbDirect);
			this.tabConnection.Controls.Add(this.rbDialup);
			this.tabConnection.Controls.Add(this.lstConnections);
			resources.ApplyResources(this.tabConnection, "tabConnection");
			this.tabConnection.Name = "tabConnection";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// rbDirect
			// 
			this.rbDirect.Checked = true;
			resources.ApplyResources(this.rbDirect, "rbDirect");
			this.rbDirect.Name = "rbDirect";
			this.rbDirect.TabStop = true;
			this.rbDirect.CheckedChanged += new System.EventHandler(this.rbDirect_CheckedChanged);
			// 
			// rbDialup
			// 
			resources.ApplyResources(this.rbDialup, "rbDialup");
			this.rbDialup.Name = "rbDialup";
			this.rbDialup.CheckedChanged += new System.EventHandler(this.rbDialup_CheckedChanged);
			// 
			// lstConnections
			// 
			resources.ApplyResources(this.lstConnections, "lstConnections");
			this.lstConnections.Name = "lstConnections";
			// 
			// tabSettings
			// 
			this.tabSettings.Controls.Add(this.groupBox1);
			this.tabSettings.Controls.Add(this.label7);
			this.tabSettings.Controls.Add(this.txtFragment);
			this.tabSettings.Controls.Add(this.lblFragment);
			this.tabSettings.Controls.Add(this.txtRemoting);
			this.tabSettings.Controls.Add(this.lblRemoting);
			this.tabSettings.Controls.Add(this.txtRelativePath);
			this.tabSettings.Controls.Add(this.grpRelativePath);
			resources.ApplyResources(this.tabSettings, "tabSettings");
			this.tabSettings.Name = "tabSettings";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.chkAutoUpdates);
			this.groupBox1.Controls.Add(this.chkSendLogs);
			this.groupBox1.Controls.Add(this.chkSendConfig);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// chkAutoUpdates
			// 
			resources.ApplyResources(this.chkAutoUpdates, "chkAutoUpdates");
			this.chkAutoUpdates.Name = "chkAutoUpdates";
			// 
			// chkSendLogs
			// 
			resources.ApplyResources(this.chkSendLogs, "chkSendLogs");
			this.chkSendLogs.Name = "chkSendLogs";
			// 
			// chkSendConfig
			// 
			resources.ApplyResources(this.chkSendConfig, "chkSendConfig");
			this.chkSendConfig.Name = "chkSendConfig";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// txtFragment
			// 
			resources.ApplyResources(this.txtFragment, "txtFragment");
			this.txtFragment.Name = "txtFragment";
			// 
			// lblFragment
			// 
			resources.ApplyResources(this.lblFragment, "lblFragment");
			this.lblFragment.Name = "lblFragment";
			// 
			// txtRemoting
			// 
			resources.ApplyResources(this.txtRemoting, "txtRemoting");
			this.txtRemoting.Name = "txtRemoting";
			// 
			// lblRemoting
			// 
			resources.ApplyResources(this.lblRemoting, "lblRemoting");
			this.lblRemoting.Name = "lblRemoting";
			// 
			// txtRelativePath
			// 
			resources.ApplyResources(this.txtRelativePath, "txtRelativePath");
			this.txtRelativePath.Name = "txtRelativePath";
			// 
			// grpRelativePath
			// 
			resources.ApplyResources(this.grpRelativePath, "grpRelativePath");
			this.grpRelativePath.Name = "grpRelativePath";
			this.grpRelativePath.TabStop = false;
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			resources.ApplyResources(this.errorProvider1, "errorProvider1");
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// FrmMain
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.tab);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmMain";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMain_Closing);
			this.tab.ResumeLayout(false);
			this.tabUser.ResumeLayout(false);
			this.tabUser.PerformLayout();
			this.boxCert.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tabInbox.ResumeLayout(false);
			this.tabOutbox.ResumeLayout(false);
			this.tabOutbox.PerformLayout();
			this.tabScheduler.ResumeLayout(false);
			this.tabServer.ResumeLayout(false);
			this.tabServer.PerformLayout();
			this.tabConnection.ResumeLayout(false);
			this.tabSettings.ResumeLayout(false);
			this.tabSettings.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Both radio handlers apply one rule, since checking one radio button unchecks the other
		/// and either event may fire.
		/// </summary>
		private void rbDirect_CheckedChanged(object sender, System.EventArgs e)
		{
			lstConnections.Enabled = rbDialup.Checked;
		}

		private void rbDialup_CheckedChanged(object sender, System.EventArgs e)
		{
			lstConnections.Enabled = rbDialup.Checked;
		}

        /// <summary>
        /// Resolves dir against the relative base with Path.Combine, where a rooted dir is used as
        /// is, asks the proxy whether it exists and offers to create it. Any failure, including a
        /// lost connection during the check, is caught here and shown as a warning, so the save
        /// carries on with the next folder.
        /// </summary>
        private void processDir(string dir, string relative, GalvoNor.IClientProxy proxy)
        {
            string path = Path.Combine(relative, dir);

            try
            {
                if (!proxy.DirectoryExists(path))
                {
                    // Answering No leaves the folder missing; the config is still sent.
                    if (MessageBox.Show(string.Format(TConfigurator.Resources.GetString("FrmMain.DirCreateConfirm"), path), TConfigurator.Resources.GetString("Title"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        proxy.CreateDirectory(path);
                    }
                }
            }
            catch
            {
                MessageBox.Show(string.Format(TConfigurator.Resources.GetString("FrmMain.DirCreateFailed"), path), TConfigurator.Resources.GetString("Title"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Checks, builds, confirms, prepares folders and sends, in that order; a failing step
        /// returns, leaving the form open and currentConfig unchanged.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
		{
			TConfig c = null;

			// Can't ask for a certificate request without a Common Name
			if(chkRequest.Checked && txtDN_CN.Text.Trim() == "")
			{
				MessageBox.Show(TConfigurator.Resources.GetString("FrmMain.CNEmpty"), TConfigurator.Resources.GetString("Title"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtDN_CN.Focus();
				return;
			}
			
			try
			{
				// A parse failure in SaveToConfig shows the exception message and stops before
				// anything is sent.
				c = SaveToConfig();
			}
			catch(Exception ex)
			{
				MessageBox.Show(TConfigurator.Resources.GetString("FrmMain.ConfigProcessError") + "\n" + ex.Message, TConfigurator.Resources.GetString("Title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if(MessageBox.Show(TConfigurator.Resources.GetString("FrmMain.SaveConfirm"), TConfigurator.Resources.GetString("Title"), MessageBoxButtons.YesNo, MessageBoxIcon.Information)==DialogResult.No)
			{
				return;
			}
			try
			{
                // Folders come from the new config, not the controls: numbered inboxes with their
                // XML folders, the final inbox pair, each outbox and, with archiving on, its own
                // archive folder and the shared one.
                string rel = (string)c.Get("FendeTra.RelativePath");

                int numInbox = (int)c.Get("FendeTra.SimpleIO.NumInbox");
                for (int i = 1; i <= numInbox; i++)
                {
                    processDir((string)c.Get("FendeTra.SimpleIO.Inbox" + i + ".Path"), rel, proxy);
                    processDir((string)c.Get("FendeTra.SimpleIO.Inbox" + i + ".XML"), rel, proxy);
                }
                processDir((string)c.Get("FendeTra.SimpleIO.Inbox"), rel, proxy);
                processDir((string)c.Get("FendeTra.SimpleIO.InboxXML"), rel, proxy);
                int numDirs = (int)c.Get("FendeTra.SimpleIO.NumDirs");
                for (int i = 1; i <= numDirs; i++)
                {
                    processDir((string)c.Get("FendeTra.SimpleIO.Directory" + i + ".Path"), rel, proxy);
                    // An empty per-directory archive is skipped, since Path.Combine would then
                    // name the relative base itself.
                    if (chkArchive.Checked && (string)c.Get("FendeTra.SimpleIO.Directory" + i + ".Archive") != "")
                        processDir((string)c.Get("FendeTra.SimpleIO.Directory" + i + ".Archive"), rel, proxy);
                }
                if (chkArchive.Checked)
                    processDir((string)c.Get("FendeTra.SimpleIO.ArchiveDir"), rel, proxy);
				// processDir catches its own exceptions, so only failures from c.Get or SendConfig
				// reach the catches below.
				proxy.SendConfig(c);
			}
			catch(System.Runtime.Remoting.RemotingException)
			{
				MessageBox.Show(TConfigurator.Resources.GetString("FrmMain.LostConnection"), TConfigurator.Resources.GetString("Title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			catch(System.Net.Sockets.SocketException)
			{
				MessageBox.Show(TConfigurator.Resources.GetString("FrmMain.LostConnection"), TConfigurator.Resources.GetString("Title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			catch(Exception)
			{
				// Any exception other than the two connection types is reported as an incompatible
				// client.
				MessageBox.Show(TConfigurator.Resources.GetString("FrmMain.IncompatibleClient"), TConfigurator.Resources.GetString("Title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Updating currentConfig before Close lets FrmMain_Closing find no changes and close
			// without asking.
			currentConfig = c;
			MessageBox.Show(TConfigurator.Resources.GetString("FrmMain.SaveSuccessful"), TConfigurator.Resources.GetString("Title"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			this.Close();
		}

		/// <summary>
		/// btnCancel skips validation, so an invalid GUID box does not block closing; any change
		/// prompt comes from FrmMain_Closing.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Rebuilds a config from the controls and asks before closing when that fails or differs
		/// from currentConfig; a failed build counts as a change, so half-typed numbers or GUIDs
		/// bring up the prompt. Answering No cancels the close.
		/// </summary>
		private void FrmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{			
			e.Cancel = false;
			TConfig c = null;
			try
			{
				c = SaveToConfig();
			}
			catch
			{
			}
			if((c == null) || (c.ContainsChanges(currentConfig)))
			{
				if(MessageBox.Show(TConfigurator.Resources.GetString("FrmMain.CloseConfirm"), TConfigurator.Resources.GetString("Title"), MessageBoxButtons.YesNo, MessageBoxIcon.Information)==DialogResult.No)
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Resets the dialog to its first type, interval and event before showing it.
		/// </summary>
		private void btnAddScheduler_Click(object sender, System.EventArgs e)
		{
			frmSchedule.cmbType.SelectedIndex = 0;
			frmSchedule.cmbInterval.SelectedIndex = 0;
			frmSchedule.cmbEvent.SelectedIndex = 0;
			// Assigning SelectedIndex the value it already holds raises no SelectedIndexChanged,
			// so the handler is called directly.
			frmSchedule.cmbType_SelectedIndexChanged(null, null);
			frmSchedule.cmbType.Focus();

			DialogResult ret = frmSchedule.ShowDialog(this);
			
			if(ret == DialogResult.OK)
			{
				int type = frmSchedule.cmbType.SelectedIndex;
				int time = 0;
				// Type 0 stores the chosen interval text as a number; type 1 stores hours and
				// minutes as minutes, so 9 and 5 give 545; type 2 keeps 0.
				if(type == 0)
				{
					time = int.Parse((string)frmSchedule.cmbInterval.SelectedItem);
				}
				if(type == 1)
				{
					time = (int)frmSchedule.numHour.Value*60+(int)frmSchedule.numMin.Value;
				}
                
                lstScheduler.Items.Add(newSchedulerItem(type, time, frmSchedule.cmbEvent.SelectedIndex));
			}
		}

		/// <summary>
		/// Loads the selected row's codes from sub-items 3 to 5 into the dialog and replaces the
		/// row in place on OK.
		/// </summary>
		private void btnEditScheduler_Click(object sender, System.EventArgs e)
		{
			if(lstScheduler.SelectedIndices.Count == 0) return;
			int i = lstScheduler.SelectedIndices[0];

			frmSchedule.cmbType.SelectedIndex = int.Parse(lstScheduler.Items[i].SubItems[3].Text);
			frmSchedule.cmbInterval.SelectedIndex = 0;
			if(frmSchedule.cmbType.SelectedIndex == 0)
				frmSchedule.cmbInterval.SelectedIndex = frmSchedule.cmbInterval.FindString(lstScheduler.Items[i].SubItems[4].Text);
			if(frmSchedule.cmbType.SelectedIndex == 1)
			{
				int time = int.Parse(lstScheduler.Items[i].SubItems[4].Text);
				// Splits the stored minutes back: 545 gives hour 9 and minute 5.
				frmSchedule.numHour.Value = (time/60);
				frmSchedule.numMin.Value = (time%60);
			}
			frmSchedule.cmbEvent.SelectedIndex = int.Parse(lstScheduler.Items[i].SubItems[5].Text);
			frmSchedule.cmbType_SelectedIndexChanged(null, null);
			frmSchedule.cmbType.Focus();

			DialogResult ret = frmSchedule.ShowDialog(this);

			if(ret == DialogResult.OK)
			{
				int type = frmSchedule.cmbType.SelectedIndex;
				int time = 0;
				if(type == 0)
				{
					time = int.Parse((string)frmSchedule.cmbInterval.SelectedItem);
				}
				if(type == 1)
				{
					time = (int)frmSchedule.numHour.Value*60+(int)frmSchedule.numMin.Value;
				}

                lstScheduler.Items[i] = newSchedulerItem(type, time, frmSchedule.cmbEvent.SelectedIndex);
			}
		}

		private void btnRemoveScheduler_Click(object sender, System.EventArgs e)
		{
			if(lstScheduler.SelectedIndices.Count == 0) return;
			// MultiSelect is off, so the first selected index is the only one.
			lstScheduler.Items.RemoveAt(lstScheduler.SelectedIndices[0]);
		}

		/// <summary>
		/// Clears the shared dialog, defaults the mask to *.* and the recipient to the all-zero
		/// GUID, then on OK builds a row in the order SaveToConfig reads: path, soltedex, name,
		/// mask, GUID, archive, info.
		/// </summary>
		private void btnAddOutbox_Click(object sender, System.EventArgs e)
		{			
			frmDirectory.txtPath.Text = "";
			frmDirectory.txtMask.Text = "*.*";
			frmDirectory.txtInfo.Text = "";
			frmDirectory.txtGuid.Text = "00000000-0000-0000-0000-000000000000";
			frmDirectory.txtArchive.Text = "";
			frmDirectory.PrepareOutbox();
			frmDirectory.txtPath.Focus();

			DialogResult ret = frmDirectory.ShowDialog(this);
			
			if(ret == DialogResult.OK)
			{
				ListViewItem item = new ListViewItem(frmDirectory.txtPath.Text);
				item.SubItems.Add(GetSoltedexFromGuid(frmDirectory.txtGuid.Text));
                item.SubItems.Add(GetUserNameFromGuid(frmDirectory.txtGuid.Text));
				item.SubItems.Add(frmDirectory.txtMask.Text);
				item.SubItems.Add(frmDirectory.txtGuid.Text);
				item.SubItems.Add(frmDirectory.txtArchive.Text);
				item.SubItems.Add(frmDirectory.txtInfo.Text);
				lstOutbox.Items.Add(item);
			}		
		}

		/// <summary>
		/// Fills the dialog from the selected row's raw sub-items (mask 3, GUID 4, archive 5, info
		/// 6) and rebuilds the whole row on OK, so both looked-up names follow a changed GUID.
		/// </summary>
		private void btnEditOutbox_Click(object sender, System.EventArgs e)
		{			
			if(lstOutbox.SelectedIndices.Count == 0) return;
			int i = lstOutbox.SelectedIndices[0];

			frmDirectory.txtPath.Text = lstOutbox.Items[i].Text;
			frmDirectory.txtGuid.Text = lstOutbox.Items[i].SubItems[4].Text;
			frmDirectory.txtMask.Text = lstOutbox.Items[i].SubItems[3].Text;
			frmDirectory.txtArchive.Text = lstOutbox.Items[i].SubItems[5].Text;
			frmDirectory.txtInfo.Text = lstOutbox.Items[i].SubItems[6].Text;
			frmDirectory.PrepareOutbox();
			frmDirectory.txtPath.Focus();

			DialogResult ret = frmDirectory.ShowDialog(this);

			if(ret == DialogResult.OK)
			{
				ListViewItem item = new ListViewItem(frmDirectory.txtPath.Text);
				item.SubItems.Add(GetSoltedexFromGuid(frmDirectory.txtGuid.Text));
                item.SubItems.Add(GetUserNameFromGuid(frmDirectory.txtGuid.Text));
				item.SubItems.Add(frmDirectory.txtMask.Text);
				item.SubItems.Add(frmDirectory.txtGuid.Text);
				item.SubItems.Add(frmDirectory.txtArchive.Text);
				item.SubItems.Add(frmDirectory.txtInfo.Text);
				lstOutbox.Items[i] = item;
			}
		}

		private void btnRemoveOutbox_Click(object sender, System.EventArgs e)
		{		
			if(lstOutbox.SelectedIndices.Count == 0) return;
			lstOutbox.Items.RemoveAt(lstOutbox.SelectedIndices[0]);
		}

		private void btnAddInbox_Click(object sender, System.EventArgs e)
		{			
			frmDirectory.txtPath.Text = "";
			frmDirectory.txtXML.Text = "";
			frmDirectory.txtMask.Text = "*.*";
			frmDirectory.txtInfo.Text = "";
			// The all-zero GUID is shown as any sender by GetSenderNameFromGuid.
			frmDirectory.txtGuid.Text = "00000000-0000-0000-0000-000000000000";
			frmDirectory.PrepareInbox();
			frmDirectory.txtPath.Focus();

			DialogResult ret = frmDirectory.ShowDialog(this);
			
			if(ret == DialogResult.OK)
			{
				ListViewItem item = new ListViewItem(frmDirectory.txtPath.Text);
				item.SubItems.Add(frmDirectory.txtMask.Text);
				item.SubItems.Add(GetSenderNameFromGuid(frmDirectory.txtGuid.Text));
				item.SubItems.Add(frmDirectory.txtXML.Text);
				item.SubItems.Add(frmDirectory.txtGuid.Text);
				item.SubItems.Add(frmDirectory.txtInfo.Text);
				// Inserting at Count-1 puts the new row just above the final default-inbox row,
				// keeping that row last.
				lstInbox.Items.Insert(lstInbox.Items.Count-1, item);
			}		
		}

		/// <summary>
		/// Sub-item indexes here mirror SaveToConfig: mask 1, XML 3, GUID 4, info 5.
		/// </summary>
		private void btnEditInbox_Click(object sender, System.EventArgs e)
		{			
			if(lstInbox.SelectedIndices.Count == 0) return;
			int i = lstInbox.SelectedIndices[0];

			frmDirectory.txtPath.Text = lstInbox.Items[i].Text;
			frmDirectory.txtXML.Text = lstInbox.Items[i].SubItems[3].Text;
			frmDirectory.txtInfo.Text = lstInbox.Items[i].SubItems[5].Text;
			frmDirectory.txtGuid.Text = lstInbox.Items[i].SubItems[4].Text;
			frmDirectory.txtMask.Text = lstInbox.Items[i].SubItems[1].Text;

			frmDirectory.PrepareInbox();

			// The final row stands for the plain Inbox key, whose mask, sender and info are not
			// saved, so only path and XML stay editable.
			if(i == lstInbox.Items.Count-1)
			{
				frmDirectory.txtMask.Enabled = false;
				frmDirectory.txtGuid.Enabled = false;
				frmDirectory.txtInfo.Enabled = false;
				frmDirectory.btnList.Enabled = false;
			}

			frmDirectory.txtPath.Focus();

			DialogResult ret = frmDirectory.ShowDialog(this);

			if(ret == DialogResult.OK)
			{
				ListViewItem item = new ListViewItem(frmDirectory.txtPath.Text);
				item.SubItems.Add(frmDirectory.txtMask.Text);
				item.SubItems.Add(GetSenderNameFromGuid(frmDirectory.txtGuid.Text));
				item.SubItems.Add(frmDirectory.txtXML.Text);
				item.SubItems.Add(frmDirectory.txtGuid.Text);
				item.SubItems.Add(frmDirectory.txtInfo.Text);
				lstInbox.Items[i] = item;
			}
		}

		private void btnRemoveInbox_Click(object sender, System.EventArgs e)
		{
			// The final row can't be removed, so SaveToConfig can still read it.
			if(lstInbox.SelectedIndices.Count == 0 || lstInbox.SelectedIndices[0] == lstInbox.Items.Count-1) return;
			lstInbox.Items.RemoveAt(lstInbox.SelectedIndices[0]);
		}

		private void btnUpInbox_Click(object sender, System.EventArgs e)
		{
			if(lstInbox.SelectedIndices.Count == 0) return;
			int i = lstInbox.SelectedIndices[0];
			// The first row has nowhere to go and the final row must stay last; both just keep
			// their selection.
			if(i==0 || i == lstInbox.Items.Count-1)
			{
				lstInbox.Focus();
				lstInbox.Items[i].Selected = true;
			}
			else
			{
				// The item is removed and reinserted one place up; reselecting keeps the highlight
				// on the moved row.
				ListViewItem item = lstInbox.Items[i];
				lstInbox.Items.RemoveAt(i);
				lstInbox.Items.Insert(i-1, item);
				lstInbox.Focus();
				lstInbox.Items[i-1].Selected = true;
			}
		}

		private void btnDownInbox_Click(object sender, System.EventArgs e)
		{
			if(lstInbox.SelectedIndices.Count == 0) return;
			int i = lstInbox.SelectedIndices[0];
			// The row just above the final one can't move below it: with four rows, 0 to 3, rows 2
			// and 3 stay put.
			if(i >= lstInbox.Items.Count-2)
			{
				lstInbox.Focus();
				lstInbox.Items[i].Selected = true;
			}
			else
			{
				ListViewItem item = lstInbox.Items[i];
				lstInbox.Items.RemoveAt(i);
				lstInbox.Items.Insert(i+1, item);
				lstInbox.Focus();
				lstInbox.Items[i+1].Selected = true;
			}
		}

		private void chkArchive_CheckedChanged(object sender, System.EventArgs e)
		{
			txtArchiveDir.Enabled = chkArchive.Checked;
		}

		/// <summary>
		/// new Guid throws FormatException on text that isn't a GUID; cancelling keeps focus in the
		/// box and shows the error icon until txt_Validated clears it.
		/// </summary>
		private void txtGuid_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				Guid guid = new Guid(((TextBox)sender).Text);
			}
			catch(FormatException)
			{
				e.Cancel = true;
				errorProvider1.SetError((Control)sender, TConfigurator.Resources.GetString("FrmDirectory.BadGuid"));
			}
		}

		private void txt_Validated(object sender, System.EventArgs e)
		{
			errorProvider1.SetError((Control)sender, "");
		}

		/// <summary>
		/// Double-clicking a row acts as its Edit button; the outbox and inbox handlers below do
		/// the same.
		/// </summary>
		private void lstScheduler_DoubleClick(object sender, System.EventArgs e)
		{
			btnEditScheduler_Click(sender, e);
		}

		private void lstOutbox_DoubleClick(object sender, System.EventArgs e)
		{
			btnEditOutbox_Click(sender, e);
		}

		private void lstInbox_DoubleClick(object sender, System.EventArgs e)
		{
			btnEditInbox_Click(sender, e);
		}

		/// <summary>
		/// Clicking a new column sorts it ascending; clicking the same column again flips the
		/// order, so column 2 clicked twice goes ascending, then descending.
		/// </summary>
		private void lstOutbox_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			if(e.Column != sortColumn) 
			{
				sortColumn = e.Column;
				lstOutbox.Sorting = System.Windows.Forms.SortOrder.Ascending;
			}
			else 
			{
				if (lstOutbox.Sorting == System.Windows.Forms.SortOrder.Ascending) 
					lstOutbox.Sorting = System.Windows.Forms.SortOrder.Descending;
				else
					lstOutbox.Sorting = System.Windows.Forms.SortOrder.Ascending;
			}

			// Sort runs before the new comparer is set; assigning ListViewItemSorter then sorts
			// again with the chosen column and order, which gives the final order.
			lstOutbox.Sort();
			lstOutbox.ListViewItemSorter = new ListViewItemComparer(e.Column, lstOutbox.Sorting);
		}
	}
}
