/*
 * A modal dialog for one directory entry: a path, a mask, a guid, an info text, and either an XML
 * path (inbox) or an archive path (outbox). PrepareInbox and PrepareOutbox pick which of those two
 * fields shows and retitle the guid group. FeedList fills the owned FrmUserList from
 * /userlist/user nodes. btnList shows that list and copies the chosen row's guid into txtGuid.
 * btnOK_Click trims and checks the path and guid, and keeps the form open when either fails.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace FendeTra.Configurator
{
	public class FrmDirectory : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblPath;
		public System.Windows.Forms.TextBox txtPath;
		private System.Windows.Forms.Label lblGuid;
		private System.Windows.Forms.Label lblMask;
		public System.Windows.Forms.TextBox txtMask;
		public System.Windows.Forms.TextBox txtGuid;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		public System.Windows.Forms.Button btnList;
		public System.Windows.Forms.TextBox txtXML;
		private System.Windows.Forms.Label lblRecipient;
		private System.Windows.Forms.Label lblSender;
		private System.Windows.Forms.GroupBox grpGuid;
		private System.Windows.Forms.Label lblXML;
		public System.Windows.Forms.TextBox txtArchive;
		private System.Windows.Forms.Label lblArchive;
		public System.Windows.Forms.TextBox txtInfo;
		private System.Windows.Forms.Label lblInfo;
		/// <summary>
		/// Created once in the constructor and reused by every btnList click; FeedList only appends
		/// to its list, so rows from earlier calls remain.
		/// </summary>
		private FrmUserList frmUserList;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmDirectory()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			frmUserList = new FrmUserList();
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
				// frmUserList is not held in components, so it must be disposed here by hand.
				frmUserList.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmDirectory));
			this.lblPath = new System.Windows.Forms.Label();
			this.txtPath = new System.Windows.Forms.TextBox();
			this.grpGuid = new System.Windows.Forms.GroupBox();
			this.lblSender = new System.Windows.Forms.Label();
			this.lblRecipient = new System.Windows.Forms.Label();
			this.btnList = new System.Windows.Forms.Button();
			this.txtGuid = new System.Windows.Forms.TextBox();
			this.lblGuid = new System.Windows.Forms.Label();
			this.lblMask = new System.Windows.Forms.Label();
			this.txtMask = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.txtXML = new System.Windows.Forms.TextBox();
			this.lblXML = new System.Windows.Forms.Label();
			this.txtArchive = new System.Windows.Forms.TextBox();
			this.lblArchive = new System.Windows.Forms.Label();
			this.txtInfo = new System.Windows.Forms.TextBox();
			this.lblInfo = new System.Windows.Forms.Label();
			this.grpGuid.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblPath
			// 
			this.lblPath.AccessibleDescription = ((string)(resources.GetObject("lblPath.AccessibleDescription")));
			this.lblPath.AccessibleName = ((string)(resources.GetObject("lblPath.AccessibleName")));
			this.lblPath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPath.Anchor")));
			this.lblPath.AutoSize = ((bool)(resources.GetObject("lblPath.AutoSize")));
			this.lblPath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPath.Dock")));
			this.lblPath.Enabled = ((bool)(resources.GetObject("lblPath.Enabled")));
			this.lblPath.Font = ((System.Drawing.Font)(resources.GetObject("lblPath.Font")));
			this.lblPath.Image = ((System.Drawing.Image)(resources.GetObject("lblPath.Image")));
			this.lblPath.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPath.ImageAlign")));
			this.lblPath.ImageIndex = ((int)(resources.GetObject("lblPath.ImageIndex")));
			this.lblPath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPath.ImeMode")));
			this.lblPath.Location = ((System.Drawing.Point)(resources.GetObject("lblPath.Location")));
			this.lblPath.Name = "lblPath";
			this.lblPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPath.RightToLeft")));
			this.lblPath.Size = ((System.Drawing.Size)(resources.GetObject("lblPath.Size")));
			this.lblPath.TabIndex = ((int)(resources.GetObject("lblPath.TabIndex")));
			this.lblPath.Text = resources.GetString("lblPath.Text");
			this.lblPath.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPath.TextAlign")));
			this.lblPath.Visible = ((bool)(resources.GetObject("lblPath.Visible")));
			// 
			// txtPath
			// 
			this.txtPath.AccessibleDescription = ((string)(resources.GetObject("txtPath.AccessibleDescription")));
			this.txtPath.AccessibleName = ((string)(resources.GetObject("txtPath.AccessibleName")));
			this.txtPath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtPath.Anchor")));
			this.txtPath.AutoSize = ((bool)(resources.GetObject("txtPath.AutoSize")));
			this.txtPath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtPath.BackgroundImage")));
			this.txtPath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtPath.Dock")));
			this.txtPath.Enabled = ((bool)(resources.GetObject("txtPath.Enabled")));
			this.txtPath.Font = ((System.Drawing.Font)(resources.GetObject("txtPath.Font")));
			this.txtPath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtPath.ImeMode")));
			this.txtPath.Location = ((System.Drawing.Point)(resources.GetObject("txtPath.Location")));
			this.txtPath.MaxLength = ((int)(resources.GetObject("txtPath.MaxLength")));
			this.txtPath.Multiline = ((bool)(resources.GetObject("txtPath.Multiline")));
			this.txtPath.Name = "txtPath";
			this.txtPath.PasswordChar = ((char)(resources.GetObject("txtPath.PasswordChar")));
			this.txtPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtPath.RightToLeft")));
			this.txtPath.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtPath.ScrollBars")));
			this.txtPath.Size = ((System.Drawing.Size)(resources.GetObject("txtPath.Size")));
			this.txtPath.TabIndex = ((int)(resources.GetObject("txtPath.TabIndex")));
			this.txtPath.Text = resources.GetString("txtPath.Text");
			this.txtPath.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtPath.TextAlign")));
			this.txtPath.Visible = ((bool)(resources.GetObject("txtPath.Visible")));
			this.txtPath.WordWrap = ((bool)(resources.GetObject("txtPath.WordWrap")));
			this.txtPath.Validated += new System.EventHandler(this.txtPath_Validated);
			// 
			// grpGuid
			// 
			this.grpGuid.AccessibleDescription = ((string)(resources.GetObject("grpGuid.AccessibleDescription")));
			this.grpGuid.AccessibleName = ((string)(resources.GetObject("grpGuid.AccessibleName")));
			this.grpGuid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpGuid.Anchor")));
			this.grpGuid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpGuid.BackgroundImage")));
			this.grpGuid.Controls.Add(this.lblSender);
			this.grpGuid.Controls.Add(this.lblRecipient);
			this.grpGuid.Controls.Add(this.btnList);
			this.grpGuid.Controls.Add(this.txtGuid);
			this.grpGuid.Controls.Add(this.lblGuid);
			this.grpGuid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpGuid.Dock")));
			this.grpGuid.Enabled = ((bool)(resources.GetObject("grpGuid.Enabled")));
			this.grpGuid.Font = ((System.Drawing.Font)(resources.GetObject("grpGuid.Font")));
			this.grpGuid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpGuid.ImeMode")));
			this.grpGuid.Location = ((System.Drawing.Point)(resources.GetObject("grpGuid.Location")));
			this.grpGuid.Name = "grpGuid";
			this.grpGuid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpGuid.RightToLeft")));
			this.grpGuid.Size = ((System.Drawing.Size)(resources.GetObject("grpGuid.Size")));
			this.grpGuid.TabIndex = ((int)(resources.GetObject("grpGuid.TabIndex")));
			this.grpGuid.TabStop = false;
			this.grpGuid.Text = resources.GetString("grpGuid.Text");
			this.grpGuid.Visible = ((bool)(resources.GetObject("grpGuid.Visible")));
			// 
			// lblSender
			// 
			this.lblSender.AccessibleDescription = ((string)(resources.GetObject("lblSender.AccessibleDescription")));
			this.lblSender.AccessibleName = ((string)(resources.GetObject("lblSender.AccessibleName")));
			this.lblSender.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSender.Anchor")));
			this.lblSender.AutoSize = ((bool)(resources.GetObject("lblSender.AutoSize")));
			this.lblSender.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSender.Dock")));
			this.lblSender.Enabled = ((bool)(resources.GetObject("lblSender.Enabled")));
			this.lblSender.Font = ((System.Drawing.Font)(resources.GetObject("lblSender.Font")));
			this.lblSender.Image = ((System.Drawing.Image)(resources.GetObject("lblSender.Image")));
			this.lblSender.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSender.ImageAlign")));
			this.lblSender.ImageIndex = ((int)(resources.GetObject("lblSender.ImageIndex")));
			this.lblSender.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSender.ImeMode")));
			this.lblSender.Location = ((System.Drawing.Point)(resources.GetObject("lblSender.Location")));
			this.lblSender.Name = "lblSender";
			this.lblSender.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSender.RightToLeft")));
			this.lblSender.Size = ((System.Drawing.Size)(resources.GetObject("lblSender.Size")));
			this.lblSender.TabIndex = ((int)(resources.GetObject("lblSender.TabIndex")));
			this.lblSender.Text = resources.GetString("lblSender.Text");
			this.lblSender.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSender.TextAlign")));
			this.lblSender.Visible = ((bool)(resources.GetObject("lblSender.Visible")));
			// 
			// lblRecipient
			// 
			this.lblRecipient.AccessibleDescription = ((string)(resources.GetObject("lblRecipient.AccessibleDescription")));
			this.lblRecipient.AccessibleName = ((string)(resources.GetObject("lblRecipient.AccessibleName")));
			this.lblRecipient.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRecipient.Anchor")));
			this.lblRecipient.AutoSize = ((bool)(resources.GetObject("lblRecipient.AutoSize")));
			this.lblRecipient.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRecipient.Dock")));
			this.lblRecipient.Enabled = ((bool)(resources.GetObject("lblRecipient.Enabled")));
			this.lblRecipient.Font = ((System.Drawing.Font)(resources.GetObject("lblRecipient.Font")));
			this.lblRecipient.Image = ((System.Drawing.Image)(resources.GetObject("lblRecipient.Image")));
			this.lblRecipient.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRecipient.ImageAlign")));
			this.lblRecipient.ImageIndex = ((int)(resources.GetObject("lblRecipient.ImageIndex")));
			this.lblRecipient.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRecipient.ImeMode")));
			this.lblRecipient.Location = ((System.Drawing.Point)(resources.GetObject("lblRecipient.Location")));
			this.lblRecipient.Name = "lblRecipient";
			this.lblRecipient.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRecipient.RightToLeft")));
			this.lblRecipient.Size = ((System.Drawing.Size)(resources.GetObject("lblRecipient.Size")));
			this.lblRecipient.TabIndex = ((int)(resources.GetObject("lblRecipient.TabIndex")));
			this.lblRecipient.Text = resources.GetString("lblRecipient.Text");
			this.lblRecipient.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRecipient.TextAlign")));
			this.lblRecipient.Visible = ((bool)(resources.GetObject("lblRecipient.Visible")));
			// 
			// btnList
			// 
			this.btnList.AccessibleDescription = ((string)(resources.GetObject("btnList.AccessibleDescription")));
			this.btnList.AccessibleName = ((string)(resources.GetObject("btnList.AccessibleName")));
			this.btnList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnList.Anchor")));
			this.btnList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnList.BackgroundImage")));
			this.btnList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnList.Dock")));
			this.btnList.Enabled = ((bool)(resources.GetObject("btnList.Enabled")));
			this.btnList.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnList.FlatStyle")));
			this.btnList.Font = ((System.Drawing.Font)(resources.GetObject("btnList.Font")));
			this.btnList.Image = ((System.Drawing.Image)(resources.GetObject("btnList.Image")));
			this.btnList.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnList.ImageAlign")));
			this.btnList.ImageIndex = ((int)(resources.GetObject("btnList.ImageIndex")));
			this.btnList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnList.ImeMode")));
			this.btnList.Location = ((System.Drawing.Point)(resources.GetObject("btnList.Location")));
			this.btnList.Name = "btnList";
			this.btnList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnList.RightToLeft")));
			this.btnList.Size = ((System.Drawing.Size)(resources.GetObject("btnList.Size")));
			this.btnList.TabIndex = ((int)(resources.GetObject("btnList.TabIndex")));
			this.btnList.Text = resources.GetString("btnList.Text");
			this.btnList.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnList.TextAlign")));
			this.btnList.Visible = ((bool)(resources.GetObject("btnList.Visible")));
			this.btnList.Click += new System.EventHandler(this.btnList_Click);
			// 
			// txtGuid
			// 
			this.txtGuid.AccessibleDescription = ((string)(resources.GetObject("txtGuid.AccessibleDescription")));
			this.txtGuid.AccessibleName = ((string)(resources.GetObject("txtGuid.AccessibleName")));
			this.txtGuid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtGuid.Anchor")));
			this.txtGuid.AutoSize = ((bool)(resources.GetObject("txtGuid.AutoSize")));
			this.txtGuid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtGuid.BackgroundImage")));
			this.txtGuid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtGuid.Dock")));
			this.txtGuid.Enabled = ((bool)(resources.GetObject("txtGuid.Enabled")));
			this.txtGuid.Font = ((System.Drawing.Font)(resources.GetObject("txtGuid.Font")));
			this.txtGuid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtGuid.ImeMode")));
			this.txtGuid.Location = ((System.Drawing.Point)(resources.GetObject("txtGuid.Location")));
			this.txtGuid.MaxLength = ((int)(resources.GetObject("txtGuid.MaxLength")));
			this.txtGuid.Multiline = ((bool)(resources.GetObject("txtGuid.Multiline")));
			this.txtGuid.Name = "txtGuid";
			this.txtGuid.PasswordChar = ((char)(resources.GetObject("txtGuid.PasswordChar")));
			this.txtGuid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtGuid.RightToLeft")));
			this.txtGuid.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtGuid.ScrollBars")));
			this.txtGuid.Size = ((System.Drawing.Size)(resources.GetObject("txtGuid.Size")));
			this.txtGuid.TabIndex = ((int)(resources.GetObject("txtGuid.TabIndex")));
			this.txtGuid.Text = resources.GetString("txtGuid.Text");
			this.txtGuid.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtGuid.TextAlign")));
			this.txtGuid.Visible = ((bool)(resources.GetObject("txtGuid.Visible")));
			this.txtGuid.WordWrap = ((bool)(resources.GetObject("txtGuid.WordWrap")));
			// 
			// lblGuid
			// 
			this.lblGuid.AccessibleDescription = ((string)(resources.GetObject("lblGuid.AccessibleDescription")));
			this.lblGuid.AccessibleName = ((string)(resources.GetObject("lblGuid.AccessibleName")));
			this.lblGuid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblGuid.Anchor")));
			this.lblGuid.AutoSize = ((bool)(resources.GetObject("lblGuid.AutoSize")));
			this.lblGuid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblGuid.Dock")));
			this.lblGuid.Enabled = ((bool)(resources.GetObject("lblGuid.Enabled")));
			this.lblGuid.Font = ((System.Drawing.Font)(resources.GetObject("lblGuid.Font")));
			this.lblGuid.Image = ((System.Drawing.Image)(resources.GetObject("lblGuid.Image")));
			this.lblGuid.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblGuid.ImageAlign")));
			this.lblGuid.ImageIndex = ((int)(resources.GetObject("lblGuid.ImageIndex")));
			this.lblGuid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblGuid.ImeMode")));
			this.lblGuid.Location = ((System.Drawing.Point)(resources.GetObject("lblGuid.Location")));
			this.lblGuid.Name = "lblGuid";
			this.lblGuid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblGuid.RightToLeft")));
			this.lblGuid.Size = ((System.Drawing.Size)(resources.GetObject("lblGuid.Size")));
			this.lblGuid.TabIndex = ((int)(resources.GetObject("lblGuid.TabIndex")));
			this.lblGuid.Text = resources.GetString("lblGuid.Text");
			this.lblGuid.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblGuid.TextAlign")));
			this.lblGuid.Visible = ((bool)(resources.GetObject("lblGuid.Visible")));
			// 
			// lblMask
			// 
			this.lblMask.AccessibleDescription = ((string)(resources.GetObject("lblMask.AccessibleDescription")));
			this.lblMask.AccessibleName = ((string)(resources.GetObject("lblMask.AccessibleName")));
			this.lblMask.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMask.Anchor")));
			this.lblMask.AutoSize = ((bool)(resources.GetObject("lblMask.AutoSize")));
			this.lblMask.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMask.Dock")));
			this.lblMask.Enabled = ((bool)(resources.GetObject("lblMask.Enabled")));
			this.lblMask.Font = ((System.Drawing.Font)(resources.GetObject("lblMask.Font")));
			this.lblMask.Image = ((System.Drawing.Image)(resources.GetObject("lblMask.Image")));
			this.lblMask.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMask.ImageAlign")));
			this.lblMask.ImageIndex = ((int)(resources.GetObject("lblMask.ImageIndex")));
			this.lblMask.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMask.ImeMode")));
			this.lblMask.Location = ((System.Drawing.Point)(resources.GetObject("lblMask.Location")));
			this.lblMask.Name = "lblMask";
			this.lblMask.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMask.RightToLeft")));
			this.lblMask.Size = ((System.Drawing.Size)(resources.GetObject("lblMask.Size")));
			this.lblMask.TabIndex = ((int)(resources.GetObject("lblMask.TabIndex")));
			this.lblMask.Text = resources.GetString("lblMask.Text");
			this.lblMask.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMask.TextAlign")));
			this.lblMask.Visible = ((bool)(resources.GetObject("lblMask.Visible")));
			// 
			// txtMask
			// 
			this.txtMask.AccessibleDescription = ((string)(resources.GetObject("txtMask.AccessibleDescription")));
			this.txtMask.AccessibleName = ((string)(resources.GetObject("txtMask.AccessibleName")));
			this.txtMask.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtMask.Anchor")));
			this.txtMask.AutoSize = ((bool)(resources.GetObject("txtMask.AutoSize")));
			this.txtMask.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtMask.BackgroundImage")));
			this.txtMask.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtMask.Dock")));
			this.txtMask.Enabled = ((bool)(resources.GetObject("txtMask.Enabled")));
			this.txtMask.Font = ((System.Drawing.Font)(resources.GetObject("txtMask.Font")));
			this.txtMask.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtMask.ImeMode")));
			this.txtMask.Location = ((System.Drawing.Point)(resources.GetObject("txtMask.Location")));
			this.txtMask.MaxLength = ((int)(resources.GetObject("txtMask.MaxLength")));
			this.txtMask.Multiline = ((bool)(resources.GetObject("txtMask.Multiline")));
			this.txtMask.Name = "txtMask";
			this.txtMask.PasswordChar = ((char)(resources.GetObject("txtMask.PasswordChar")));
			this.txtMask.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtMask.RightToLeft")));
			this.txtMask.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtMask.ScrollBars")));
			this.txtMask.Size = ((System.Drawing.Size)(resources.GetObject("txtMask.Size")));
			this.txtMask.TabIndex = ((int)(resources.GetObject("txtMask.TabIndex")));
			this.txtMask.Text = resources.GetString("txtMask.Text");
			this.txtMask.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtMask.TextAlign")));
			this.txtMask.Visible = ((bool)(resources.GetObject("txtMask.Visible")));
			this.txtMask.WordWrap = ((bool)(resources.GetObject("txtMask.WordWrap")));
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = ((string)(resources.GetObject("btnOK.AccessibleDescription")));
			this.btnOK.AccessibleName = ((string)(resources.GetObject("btnOK.AccessibleName")));
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
			this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOK.Dock")));
			this.btnOK.Enabled = ((bool)(resources.GetObject("btnOK.Enabled")));
			this.btnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOK.FlatStyle")));
			this.btnOK.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Font")));
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.ImageAlign")));
			this.btnOK.ImageIndex = ((int)(resources.GetObject("btnOK.ImageIndex")));
			this.btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOK.ImeMode")));
			this.btnOK.Location = ((System.Drawing.Point)(resources.GetObject("btnOK.Location")));
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOK.RightToLeft")));
			this.btnOK.Size = ((System.Drawing.Size)(resources.GetObject("btnOK.Size")));
			this.btnOK.TabIndex = ((int)(resources.GetObject("btnOK.TabIndex")));
			this.btnOK.Text = resources.GetString("btnOK.Text");
			this.btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.TextAlign")));
			this.btnOK.Visible = ((bool)(resources.GetObject("btnOK.Visible")));
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = ((string)(resources.GetObject("btnCancel.AccessibleDescription")));
			this.btnCancel.AccessibleName = ((string)(resources.GetObject("btnCancel.AccessibleName")));
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
			this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
			this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
			this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
			this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
			this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
			this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
			this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
			this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
			this.btnCancel.Text = resources.GetString("btnCancel.Text");
			this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
			this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
			// 
			// txtXML
			// 
			this.txtXML.AccessibleDescription = ((string)(resources.GetObject("txtXML.AccessibleDescription")));
			this.txtXML.AccessibleName = ((string)(resources.GetObject("txtXML.AccessibleName")));
			this.txtXML.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtXML.Anchor")));
			this.txtXML.AutoSize = ((bool)(resources.GetObject("txtXML.AutoSize")));
			this.txtXML.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtXML.BackgroundImage")));
			this.txtXML.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtXML.Dock")));
			this.txtXML.Enabled = ((bool)(resources.GetObject("txtXML.Enabled")));
			this.txtXML.Font = ((System.Drawing.Font)(resources.GetObject("txtXML.Font")));
			this.txtXML.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtXML.ImeMode")));
			this.txtXML.Location = ((System.Drawing.Point)(resources.GetObject("txtXML.Location")));
			this.txtXML.MaxLength = ((int)(resources.GetObject("txtXML.MaxLength")));
			this.txtXML.Multiline = ((bool)(resources.GetObject("txtXML.Multiline")));
			this.txtXML.Name = "txtXML";
			this.txtXML.PasswordChar = ((char)(resources.GetObject("txtXML.PasswordChar")));
			this.txtXML.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtXML.RightToLeft")));
			this.txtXML.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtXML.ScrollBars")));
			this.txtXML.Size = ((System.Drawing.Size)(resources.GetObject("txtXML.Size")));
			this.txtXML.TabIndex = ((int)(resources.GetObject("txtXML.TabIndex")));
			this.txtXML.Text = resources.GetString("txtXML.Text");
			this.txtXML.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtXML.TextAlign")));
			this.txtXML.Visible = ((bool)(resources.GetObject("txtXML.Visible")));
			this.txtXML.WordWrap = ((bool)(resources.GetObject("txtXML.WordWrap")));
			// 
			// lblXML
			// 
			this.lblXML.AccessibleDescription = ((string)(resources.GetObject("lblXML.AccessibleDescription")));
			this.lblXML.AccessibleName = ((string)(resources.GetObject("lblXML.AccessibleName")));
			this.lblXML.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblXML.Anchor")));
			this.lblXML.AutoSize = ((bool)(resources.GetObject("lblXML.AutoSize")));
			this.lblXML.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblXML.Dock")));
			this.lblXML.Enabled = ((bool)(resources.GetObject("lblXML.Enabled")));
			this.lblXML.Font = ((System.Drawing.Font)(resources.GetObject("lblXML.Font")));
			this.lblXML.Image = ((System.Drawing.Image)(resources.GetObject("lblXML.Image")));
			this.lblXML.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblXML.ImageAlign")));
			this.lblXML.ImageIndex = ((int)(resources.GetObject("lblXML.ImageIndex")));
			this.lblXML.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblXML.ImeMode")));
			this.lblXML.Location = ((System.Drawing.Point)(resources.GetObject("lblXML.Location")));
			this.lblXML.Name = "lblXML";
			this.lblXML.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblXML.RightToLeft")));
			this.lblXML.Size = ((System.Drawing.Size)(resources.GetObject("lblXML.Size")));
			this.lblXML.TabIndex = ((int)(resources.GetObject("lblXML.TabIndex")));
			this.lblXML.Text = resources.GetString("lblXML.Text");
			this.lblXML.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblXML.TextAlign")));
			this.lblXML.Visible = ((bool)(resources.GetObject("lblXML.Visible")));
			// 
			// txtArchive
			// 
			this.txtArchive.AccessibleDescription = ((string)(resources.GetObject("txtArchive.AccessibleDescription")));
			this.txtArchive.AccessibleName = ((string)(resources.GetObject("txtArchive.AccessibleName")));
			this.txtArchive.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtArchive.Anchor")));
			this.txtArchive.AutoSize = ((bool)(resources.GetObject("txtArchive.AutoSize")));
			this.txtArchive.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtArchive.BackgroundImage")));
			this.txtArchive.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtArchive.Dock")));
			this.txtArchive.Enabled = ((bool)(resources.GetObject("txtArchive.Enabled")));
			this.txtArchive.Font = ((System.Drawing.Font)(resources.GetObject("txtArchive.Font")));
			this.txtArchive.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtArchive.ImeMode")));
			this.txtArchive.Location = ((System.Drawing.Point)(resources.GetObject("txtArchive.Location")));
			this.txtArchive.MaxLength = ((int)(resources.GetObject("txtArchive.MaxLength")));
			this.txtArchive.Multiline = ((bool)(resources.GetObject("txtArchive.Multiline")));
			this.txtArchive.Name = "txtArchive";
			this.txtArchive.PasswordChar = ((char)(resources.GetObject("txtArchive.PasswordChar")));
			this.txtArchive.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtArchive.RightToLeft")));
			this.txtArchive.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtArchive.ScrollBars")));
			this.txtArchive.Size = ((System.Drawing.Size)(resources.GetObject("txtArchive.Size")));
			this.txtArchive.TabIndex = ((int)(resources.GetObject("txtArchive.TabIndex")));
			this.txtArchive.Text = resources.GetString("txtArchive.Text");
			this.txtArchive.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtArchive.TextAlign")));
			this.txtArchive.Visible = ((bool)(resources.GetObject("txtArchive.Visible")));
			this.txtArchive.WordWrap = ((bool)(resources.GetObject("txtArchive.WordWrap")));
			// 
			// lblArchive
			// 
			this.lblArchive.AccessibleDescription = ((string)(resources.GetObject("lblArchive.AccessibleDescription")));
			this.lblArchive.AccessibleName = ((string)(resources.GetObject("lblArchive.AccessibleName")));
			this.lblArchive.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblArchive.Anchor")));
			this.lblArchive.AutoSize = ((bool)(resources.GetObject("lblArchive.AutoSize")));
			this.lblArchive.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblArchive.Dock")));
			this.lblArchive.Enabled = ((bool)(resources.GetObject("lblArchive.Enabled")));
			this.lblArchive.Font = ((System.Drawing.Font)(resources.GetObject("lblArchive.Font")));
			this.lblArchive.Image = ((System.Drawing.Image)(resources.GetObject("lblArchive.Image")));
			this.lblArchive.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArchive.ImageAlign")));
			this.lblArchive.ImageIndex = ((int)(resources.GetObject("lblArchive.ImageIndex")));
			this.lblArchive.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblArchive.ImeMode")));
			this.lblArchive.Location = ((System.Drawing.Point)(resources.GetObject("lblArchive.Location")));
			this.lblArchive.Name = "lblArchive";
			this.lblArchive.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblArchive.RightToLeft")));
			this.lblArchive.Size = ((System.Drawing.Size)(resources.GetObject("lblArchive.Size")));
			this.lblArchive.TabIndex = ((int)(resources.GetObject("lblArchive.TabIndex")));
			this.lblArchive.Text = resources.GetString("lblArchive.Text");
			this.lblArchive.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArchive.TextAlign")));
			this.lblArchive.Visible = ((bool)(resources.GetObject("lblArchive.Visible")));
			// 
			// txtInfo
			// 
			this.txtInfo.AccessibleDescription = ((string)(resources.GetObject("txtInfo.AccessibleDescription")));
			this.txtInfo.AccessibleName = ((string)(resources.GetObject("txtInfo.AccessibleName")));
			this.txtInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtInfo.Anchor")));
			this.txtInfo.AutoSize = ((bool)(resources.GetObject("txtInfo.AutoSize")));
			this.txtInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtInfo.BackgroundImage")));
			this.txtInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtInfo.Dock")));
			this.txtInfo.Enabled = ((bool)(resources.GetObject("txtInfo.Enabled")));
			this.txtInfo.Font = ((System.Drawing.Font)(resources.GetObject("txtInfo.Font")));
			this.txtInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtInfo.ImeMode")));
			this.txtInfo.Location = ((System.Drawing.Point)(resources.GetObject("txtInfo.Location")));
			this.txtInfo.MaxLength = ((int)(resources.GetObject("txtInfo.MaxLength")));
			this.txtInfo.Multiline = ((bool)(resources.GetObject("txtInfo.Multiline")));
			this.txtInfo.Name = "txtInfo";
			this.txtInfo.PasswordChar = ((char)(resources.GetObject("txtInfo.PasswordChar")));
			this.txtInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtInfo.RightToLeft")));
			this.txtInfo.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtInfo.ScrollBars")));
			this.txtInfo.Size = ((System.Drawing.Size)(resources.GetObject("txtInfo.Size")));
			this.txtInfo.TabIndex = ((int)(resources.GetObject("txtInfo.TabIndex")));
			this.txtInfo.Text = resources.GetString("txtInfo.Text");
			this.txtInfo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtInfo.TextAlign")));
			this.txtInfo.Visible = ((bool)(resources.GetObject("txtInfo.Visible")));
			this.txtInfo.WordWrap = ((bool)(resources.GetObject("txtInfo.WordWrap")));
			// 
			// lblInfo
			// 
			this.lblInfo.AccessibleDescription = ((string)(resources.GetObject("lblInfo.AccessibleDescription")));
			this.lblInfo.AccessibleName = ((string)(resources.GetObject("lblInfo.AccessibleName")));
			this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblInfo.Anchor")));
			this.lblInfo.AutoSize = ((bool)(resources.GetObject("lblInfo.AutoSize")));
			this.lblInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblInfo.Dock")));
			this.lblInfo.Enabled = ((bool)(resources.GetObject("lblInfo.Enabled")));
			this.lblInfo.Font = ((System.Drawing.Font)(resources.GetObject("lblInfo.Font")));
			this.lblInfo.Image = ((System.Drawing.Image)(resources.GetObject("lblInfo.Image")));
			this.lblInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.ImageAlign")));
			this.lblInfo.ImageIndex = ((int)(resources.GetObject("lblInfo.ImageIndex")));
			this.lblInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblInfo.ImeMode")));
			this.lblInfo.Location = ((System.Drawing.Point)(resources.GetObject("lblInfo.Location")));
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblInfo.RightToLeft")));
			this.lblInfo.Size = ((System.Drawing.Size)(resources.GetObject("lblInfo.Size")));
			this.lblInfo.TabIndex = ((int)(resources.GetObject("lblInfo.TabIndex")));
			this.lblInfo.Text = resources.GetString("lblInfo.Text");
			this.lblInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.TextAlign")));
			this.lblInfo.Visible = ((bool)(resources.GetObject("lblInfo.Visible")));
			// 
			// FrmDirectory
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.txtInfo);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.txtXML);
			this.Controls.Add(this.txtMask);
			this.Controls.Add(this.txtPath);
			this.Controls.Add(this.txtArchive);
			this.Controls.Add(this.lblXML);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblMask);
			this.Controls.Add(this.lblPath);
			this.Controls.Add(this.grpGuid);
			this.Controls.Add(this.lblArchive);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FrmDirectory";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.grpGuid.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Adds the separators only when the attribute exists and is non-empty, so missing parts
		/// leave no stray punctuation. For example, name2="Lee" and title="Dr" with no name1 build
		/// "Lee, Dr".
		/// </summary>
		public string GetAttr(XmlNode node, string name, string suffix, string prefix)
		{
			if (node.Attributes.GetNamedItem(name) != null && node.Attributes.GetNamedItem(name).Value.Length > 0)
				return prefix + node.Attributes.GetNamedItem(name).Value + suffix;
			else return "";
		}

		public string GetAttr(XmlNode node, string name, string suffix)
		{
			return GetAttr(node, name, suffix, "");
		}

		public void FeedList(XmlDocument xml)
		{
			XmlNodeList userList = xml.SelectNodes("/userlist/user");
			foreach (XmlNode node in userList) 
			{
				// A user without a guid is skipped, because the guid column is what btnList_Click
				// copies; the button is enabled once any user qualifies.
				if (node.Attributes.GetNamedItem("guid") == null) continue;
				btnList.Enabled = true;
				string nm = "";
				nm += GetAttr(node, "name1", " ");
				nm += GetAttr(node, "name2", "");
				nm += GetAttr(node, "title", "", ", ");
				
				string adr = "";
				adr += GetAttr(node, "street", ", ");
				adr += GetAttr(node, "country", "");
				
				// The item text is column 0, so the eight added subitems are indexes 1 to 8, and
				// the guid ends up at index 8.
				ListViewItem item = new ListViewItem(GetAttr(node, "soltedex", ""));
				item.SubItems.Add(nm);
				item.SubItems.Add(GetAttr(node, "company", ""));
				item.SubItems.Add(GetAttr(node, "displayasname", ""));
				item.SubItems.Add(GetAttr(node, "city", ""));
				item.SubItems.Add(GetAttr(node, "zip", ""));
				item.SubItems.Add(adr);
				item.SubItems.Add(GetAttr(node, "specialism", ""));
				item.SubItems.Add(node.Attributes.GetNamedItem("guid").Value);

				frmUserList.lstUsers.Items.Add(item);
			}
		}

		private void btnList_Click(object sender, System.EventArgs e)
		{
			DialogResult dr = frmUserList.ShowDialog(this);
			if (dr == DialogResult.OK) 
			{
				if (frmUserList.lstUsers.SelectedIndices.Count > 0)
				{
					// Index 8 is the guid added last in FeedList; nothing is copied if the dialog
					// closes with no row selected.
					txtGuid.Text = frmUserList.lstUsers.SelectedItems[0].SubItems[8].Text;
				}
			}
		}

		public void PrepareInbox()
		{
			txtXML.Visible = true;
			lblXML.Visible = true;
			txtArchive.Visible = false;
			lblArchive.Visible = false;
			// The group title is taken from the label's text, so its wording comes from the
			// resources like the rest of the form.
			grpGuid.Text = lblSender.Text;
			txtMask.Enabled = true;
			txtGuid.Enabled = true;
			txtInfo.Enabled = true;
			btnList.Enabled = true;
		}

		public void PrepareOutbox()
		{
			txtXML.Visible = false;
			lblXML.Visible = false;
			txtArchive.Visible = true;
			lblArchive.Visible = true;
			grpGuid.Text = lblRecipient.Text;
			txtMask.Enabled = true;
			txtGuid.Enabled = true;
			txtInfo.Enabled = true;
			btnList.Enabled = true;
		
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			txtPath.Text = txtPath.Text.Trim();
			txtGuid.Text = txtGuid.Text.Trim();
			if (txtPath.Text == "")
			{
				MessageBox.Show(TConfigurator.Resources.GetString("FrmDirectory.PathEmpty"), TConfigurator.Resources.GetString("Title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				// btnOK carries DialogResult.OK, so resetting it to None here stops the form from
				// closing on invalid input.
				this.DialogResult = System.Windows.Forms.DialogResult.None;
			}
			else
			{
				try 
				{
					// The Guid constructor throws on a malformed or empty string, so an empty guid
					// is rejected too.
					System.Guid temp = new System.Guid(txtGuid.Text);
				}
				catch 
				{
					MessageBox.Show(TConfigurator.Resources.GetString("FrmDirectory.BadGuid"), TConfigurator.Resources.GetString("Title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = System.Windows.Forms.DialogResult.None;
				}
			}
		}

		private void txtPath_Validated(object sender, System.EventArgs e)
		{
			// Fills the XML path from the entered path only while txtXML is enabled and still
			// empty, so a value the user typed is never overwritten.
			if (txtXML.Enabled && txtXML.Text == "") txtXML.Text = txtPath.Text;
		}
	}
}
