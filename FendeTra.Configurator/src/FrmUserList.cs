/*
 * A fixed dialog showing users in a details list with full-row, single selection. The caller fills
 * lstUsers and reads the selected row after OK. HideSelection is off, so the chosen row stays
 * marked when focus leaves the list.
 */
namespace FendeTra.Configurator
{
	using System.Windows.Forms;

	/// <summary>
	/// Picks a user from the user list that FrmDirectory.FeedList fills into lstUsers; the GUID
	/// is the last of its nine columns.
	/// </summary>
	public class FrmUserList : System.Windows.Forms.Form
	{
		public System.Windows.Forms.ListView lstUsers;
		private System.Windows.Forms.ColumnHeader hdrSoltedex;
		private System.Windows.Forms.ColumnHeader hdrName;
		private System.Windows.Forms.ColumnHeader hdrCompany;
		private System.Windows.Forms.ColumnHeader hdrDisplayName;
		private System.Windows.Forms.ColumnHeader hdrCity;
		private System.Windows.Forms.ColumnHeader hdrZip;
		private System.Windows.Forms.ColumnHeader hdrAddress;
		private System.Windows.Forms.ColumnHeader hdrSpecialism;
		/// <summary>
		/// Last of the nine columns, so the GUID is the item's subitem at index 8.
		/// </summary>
		private System.Windows.Forms.ColumnHeader hdrGuid;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public FrmUserList()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUserList));
			this.lstUsers = new System.Windows.Forms.ListView();
			this.hdrSoltedex = new System.Windows.Forms.ColumnHeader();
			this.hdrName = new System.Windows.Forms.ColumnHeader();
			this.hdrCompany = new System.Windows.Forms.ColumnHeader();
			this.hdrDisplayName = new System.Windows.Forms.ColumnHeader();
			this.hdrCity = new System.Windows.Forms.ColumnHeader();
			this.hdrZip = new System.Windows.Forms.ColumnHeader();
			this.hdrAddress = new System.Windows.Forms.ColumnHeader();
			this.hdrSpecialism = new System.Windows.Forms.ColumnHeader();
			this.hdrGuid = new System.Windows.Forms.ColumnHeader();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstUsers
			// 
			resources.ApplyResources(this.lstUsers, "lstUsers");
			this.lstUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.hdrSoltedex,
																					   this.hdrName,
																					   this.hdrCompany,
																					   this.hdrDisplayName,
																					   this.hdrCity,
																					   this.hdrZip,
																					   this.hdrAddress,
																					   this.hdrSpecialism,
																					   this.hdrGuid});
			this.lstUsers.FullRowSelect = true;
			this.lstUsers.HideSelection = false;
			this.lstUsers.MultiSelect = false;
			this.lstUsers.Name = "lstUsers";
			this.lstUsers.View = System.Windows.Forms.View.Details;
			// 
			// column headers
			// 
			resources.ApplyResources(this.hdrSoltedex, "hdrSoltedex");
			resources.ApplyResources(this.hdrName, "hdrName");
			resources.ApplyResources(this.hdrCompany, "hdrCompany");
			resources.ApplyResources(this.hdrDisplayName, "hdrDisplayName");
			resources.ApplyResources(this.hdrCity, "hdrCity");
			resources.ApplyResources(this.hdrZip, "hdrZip");
			resources.ApplyResources(this.hdrAddress, "hdrAddress");
			resources.ApplyResources(this.hdrSpecialism, "hdrSpecialism");
			resources.ApplyResources(this.hdrGuid, "hdrGuid");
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
			// FrmUserList
			// 
			resources.ApplyResources(this, "$this");
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.lstUsers);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.Name = "FrmUserList";
			this.ResumeLayout(false);
		}
	}
}
