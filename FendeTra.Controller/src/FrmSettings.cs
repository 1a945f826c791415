/*
 * A dialog built in code. The constructor reads each setting from Config into one control and lays
 * out one label and one control per row. OK writes the values back, saves the config file beside
 * the program and ends the controller with Restart set. Cancel only closes, leaving the stored
 * values unchanged.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace FendeTra.Controller
{
	/// <summary>
	/// The controller's own settings (FendeTra.Controller.* in FendeTraController.config): the
	/// client's host and remoting port, the language, the notices and the external viewer.
	/// </summary>
	public class FrmSettings : Form
	{
		private TextBox txtHost = new TextBox();
		private NumericUpDown numPort = new NumericUpDown();
		private ComboBox cmbLanguage = new ComboBox();
		private CheckBox chkNotifier = new CheckBox();
		private TextBox txtExtViewer = new TextBox();

		public FrmSettings()
		{
			Text = TClientController.Resources.GetString("FrmSettings.Text");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(400, 190);

			txtHost.Name = "txtHost";
			txtHost.Text = (string)Config.Get("FendeTra.Controller.Host");
			numPort.Name = "numPort";
			numPort.Minimum = 1;
			numPort.Maximum = 65535;
			// Minimum and Maximum are set first, so a stored value outside 1 to 65535 throws
			// ArgumentOutOfRangeException, and a non-numeric one throws FormatException from
			// int.Parse.
			numPort.Value = int.Parse((string)Config.Get("FendeTra.Controller.Port"));
			cmbLanguage.Name = "cmbLanguage";
			cmbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbLanguage.Sorted = true;
			// One culture name can come from more than one culture, so Contains keeps each name
			// once, and Sorted keeps the list alphabetical.
			foreach (CultureInfo c in CultureInfo.GetCultures(CultureTypes.AllCultures))
				if (!cmbLanguage.Items.Contains(c.Name)) cmbLanguage.Items.Add(c.Name);
			// A stored name that is missing from the list leaves no item selected.
			cmbLanguage.SelectedItem = (string)Config.Get("FendeTra.Controller.Language");
			chkNotifier.Name = "chkNotifier";
			chkNotifier.Text = TClientController.Resources.GetString("FrmSettings.Notifier");
			chkNotifier.Checked = (bool)Config.Get("FendeTra.Controller.Notifier");
			txtExtViewer.Name = "txtExtViewer";
			txtExtViewer.Text = (string)Config.Get("FendeTra.Controller.ExtViewer");

			Control[] fields = {txtHost, numPort, cmbLanguage, chkNotifier, txtExtViewer};
			// The null gives the checkbox an empty label, because its own Text carries the
			// caption. This array must line up index for index with fields.
			string[] labels = {"Host", "Port", "Language", null, "ExtViewer"};
			for (int i = 0; i < fields.Length; i++)
			{
				Label l = new Label();
				l.Text = labels[i] == null ? "" : TClientController.Resources.GetString("FrmSettings." + labels[i]);
				// Rows are 28 pixels apart, and each label sits 3 pixels below its field so the
				// texts align. For row 2, the language row, the label is at y=69 and the combo at
				// y=66.
				l.SetBounds(10, 13 + i * 28, 110, 20);
				fields[i].SetBounds(120, 10 + i * 28, 270, 22);
				Controls.Add(l);
				Controls.Add(fields[i]);
			}

			Button btnOK = new Button();
			btnOK.Name = "btnOK";
			btnOK.Text = TClientController.Resources.GetString("Button.OK");
			btnOK.SetBounds(235, 155, 75, 25);
			btnOK.Click += new EventHandler(btnOK_Click);
			Button btnCancel = new Button();
			btnCancel.Text = TClientController.Resources.GetString("Button.Cancel");
			btnCancel.SetBounds(315, 155, 75, 25);
			btnCancel.Click += new EventHandler(btnCancel_Click);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Stored as TClientController's defaults are: the port as a string. Host, port and
			// language are read when the controller starts, so it ends with Restart set and the
			// launcher starts it again.
			Config.Set("FendeTra.Controller.Host", txtHost.Text);
			Config.Set("FendeTra.Controller.Port", ((int)numPort.Value).ToString());
			Config.Set("FendeTra.Controller.Language", (string)cmbLanguage.SelectedItem);
			// Stored as a bool, matching the (bool) cast the constructor uses when it reads the
			// value.
			Config.Set("FendeTra.Controller.Notifier", chkNotifier.Checked);
			Config.Set("FendeTra.Controller.ExtViewer", txtExtViewer.Text);
			// Built from the program's base directory, so the file lands beside the executable
			// whatever the working directory is.
			Config.Current.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FendeTraController.config"));
			TClientController.Restart = true;
			TClientController.Exit();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
