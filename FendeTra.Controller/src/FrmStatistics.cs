/*
 * A statistics window built in code. The constructor makes one caption label and one value label
 * for each entry in names, and NewStats overwrites the value labels in that same order. The
 * window's height follows the number of names, and the close button is placed from that height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FendeTra.Controller
{
	/// <summary>
	/// The client's statistics, one line each; the tray icon passes fresh ones to NewStats.
	/// </summary>
	public class FrmStatistics : Form
	{
		/// <summary>
		/// This order is the order in which NewStats fills values[0] to values[10]; adding a name
		/// needs a matching line there.
		/// </summary>
		private static readonly string[] names = {"Started", "FilesSent", "BytesSent", "FilesRecv", "BytesRecv", "TransferTime", "Status", "NextEvent", "Version", "Error", "CurrentFile"};
		private Label[] values = new Label[names.Length];

		public FrmStatistics()
		{
			Text = TClientController.Resources.GetString("FrmStatistics.Text");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			// With 11 names this is 20 + 242 + 40 = 302 pixels.
			ClientSize = new Size(420, 20 + names.Length * 22 + 40);

			for (int i = 0; i < names.Length; i++)
			{
				Label name = new Label();
				name.Text = TClientController.Resources.GetString("FrmStatistics." + names[i]);
				name.SetBounds(10, 10 + i * 22, 110, 20);
				values[i] = new Label();
				values[i].SetBounds(120, 10 + i * 22, 290, 20);
				values[i].AutoEllipsis = true;
				Controls.Add(name);
				Controls.Add(values[i]);
			}

			Button btnClose = new Button();
			btnClose.Text = TClientController.Resources.GetString("Button.Close");
			// Height minus 35 puts the button's bottom 10 pixels above the form's edge, at y=267
			// for 11 names.
			btnClose.SetBounds(335, ClientSize.Height - 35, 75, 25);
			btnClose.Click += new EventHandler(btnClose_Click);
			Controls.Add(btnClose);
			CancelButton = btnClose;
		}

		public void NewStats(TStats stats)
		{
			values[0].Text = stats.Started.ToLocalTime().ToString();
			values[1].Text = stats.FilesSent.ToString();
			values[2].Text = stats.BytesSent.ToString("N0");
			values[3].Text = stats.FilesRecv.ToString();
			values[4].Text = stats.BytesRecv.ToString("N0");
			// Rounded to whole seconds, so TimeSpan shows hours, minutes and seconds without a
			// fraction.
			values[5].Text = TimeSpan.FromSeconds(Math.Round(stats.TotalTransferMilliseconds / 1000)).ToString();
			// Status and Error are shown through resource keys built from the value's string form
			// after a fixed prefix.
			values[6].Text = TClientController.Resources.GetString("ClientStatus." + stats.Status);
			// DateTime.MaxValue means no event is scheduled and is shown as a dash.
			values[7].Text = stats.NextEvent == DateTime.MaxValue ? "-" : stats.NextEvent.ToString();
			values[8].Text = Convert.ToString(stats.Version);
			values[9].Text = TClientController.Resources.GetString("ClientErrors." + stats.Error);
			values[10].Text = stats.CurrentFile;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
