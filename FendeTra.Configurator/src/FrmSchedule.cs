/*
 * A dialog for one schedule entry. The type combo decides which of its controls apply, and
 * cmbType_SelectedIndexChanged hides the rest. After OK, the caller reads the public combos and
 * numeric fields. btnOK and btnCancel close it with DialogResult.OK or Cancel.
 */
namespace FendeTra.Configurator
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Edits one scheduler entry: type 0 runs every cmbInterval minutes, type 1 at numHour:numMin,
	/// type 2 once after the client starts; cmbEvent says when the run is made.
	/// </summary>
	public class FrmSchedule : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblType;
		public System.Windows.Forms.ComboBox cmbType;
		public System.Windows.Forms.Label lblEvery;
		public System.Windows.Forms.ComboBox cmbInterval;
		public System.Windows.Forms.Label lblMinutes;
		private System.Windows.Forms.Label lblAt;
		public System.Windows.Forms.NumericUpDown numHour;
		private System.Windows.Forms.Label lblColon;
		public System.Windows.Forms.NumericUpDown numMin;
		private System.Windows.Forms.Label lblEvent;
		public System.Windows.Forms.ComboBox cmbEvent;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public FrmSchedule()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSchedule));
			this.lblType = new System.Windows.Forms.Label();
			this.cmbType = new System.Windows.Forms.ComboBox();
			this.lblEvery = new System.Windows.Forms.Label();
			this.cmbInterval = new System.Windows.Forms.ComboBox();
			this.lblMinutes = new System.Windows.Forms.Label();
			this.lblAt = new System.Windows.Forms.Label();
			this.numHour = new System.Windows.Forms.NumericUpDown();
			this.lblColon = new System.Windows.Forms.Label();
			this.numMin = new System.Windows.Forms.NumericUpDown();
			this.lblEvent = new System.Windows.Forms.Label();
			this.cmbEvent = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMin)).BeginInit();
			this.SuspendLayout();
			// 
			// lblType
			// 
			resources.ApplyResources(this.lblType, "lblType");
			this.lblType.Name = "lblType";
			// 
			// cmbType
			// 
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbType, "cmbType");
			this.cmbType.Items.AddRange(new object[] {
														 resources.GetString("cmbType.Items"),
														 resources.GetString("cmbType.Items1"),
														 resources.GetString("cmbType.Items2")});
			this.cmbType.Name = "cmbType";
			this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
			// 
			// lblEvery
			// 
			resources.ApplyResources(this.lblEvery, "lblEvery");
			this.lblEvery.Name = "lblEvery";
			// 
			// cmbInterval
			// 
			this.cmbInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbInterval, "cmbInterval");
			// Minute counts, ascending, so FindString meets an exact number before a longer one.
			this.cmbInterval.Items.AddRange(new object[] {
															 "5", "10", "15", "20", "30", "60", "120", "180", "240", "360", "480", "720"});
			this.cmbInterval.Name = "cmbInterval";
			// 
			// lblMinutes
			// 
			resources.ApplyResources(this.lblMinutes, "lblMinutes");
			this.lblMinutes.Name = "lblMinutes";
			// 
			// lblAt
			// 
			resources.ApplyResources(this.lblAt, "lblAt");
			this.lblAt.Name = "lblAt";
			// 
			// numHour
			// 
			resources.ApplyResources(this.numHour, "numHour");
			this.numHour.Maximum = 23;
			this.numHour.Name = "numHour";
			// 
			// lblColon
			// 
			resources.ApplyResources(this.lblColon, "lblColon");
			this.lblColon.Name = "lblColon";
			// 
			// numMin
			// 
			resources.ApplyResources(this.numMin, "numMin");
			this.numMin.Maximum = 59;
			this.numMin.Name = "numMin";
			// 
			// lblEvent
			// 
			resources.ApplyResources(this.lblEvent, "lblEvent");
			this.lblEvent.Name = "lblEvent";
			// 
			// cmbEvent
			// 
			this.cmbEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbEvent, "cmbEvent");
			this.cmbEvent.Items.AddRange(new object[] {
														  resources.GetString("cmbEvent.Items"),
														  resources.GetString("cmbEvent.Items1"),
														  resources.GetString("cmbEvent.Items2")});
			this.cmbEvent.Name = "cmbEvent";
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Name = "btnOK";
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			// 
			// FrmSchedule
			// 
			resources.ApplyResources(this, "$this");
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.lblType);
			this.Controls.Add(this.cmbType);
			this.Controls.Add(this.lblEvery);
			this.Controls.Add(this.cmbInterval);
			this.Controls.Add(this.lblMinutes);
			this.Controls.Add(this.lblAt);
			this.Controls.Add(this.numHour);
			this.Controls.Add(this.lblColon);
			this.Controls.Add(this.numMin);
			this.Controls.Add(this.lblEvent);
			this.Controls.Add(this.cmbEvent);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.Name = "FrmSchedule";
			((System.ComponentModel.ISupportInitialize)(this.numHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMin)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shows the interval controls for type 0 and the time controls for type 1; type 2 needs
		/// neither.
		/// </summary>
		public void cmbType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 2, or no selection at all (-1), leaves both flags false, so every interval and
			// time control is hidden.
			bool interval = cmbType.SelectedIndex == 0;
			bool time = cmbType.SelectedIndex == 1;
			lblEvery.Visible = interval;
			cmbInterval.Visible = interval;
			lblMinutes.Visible = interval;
			lblAt.Visible = time;
			numHour.Visible = time;
			lblColon.Visible = time;
			numMin.Visible = time;
		}
	}
}
