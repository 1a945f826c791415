/*
 * Builds, in code, a fixed-size dialog with a read-only scrolling certificate box, two radio
 * buttons and an OK button, taking every caption from TClientController's resource strings. The
 * caller fills txtCertificate before showing it and reads rbAccept once it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FendeTra.Controller
{
	/// <summary>
	/// Asks the user to accept or reject the certificate shown in txtCertificate; OK closes it
	/// with DialogResult.OK and the tray icon reads the choice from rbAccept.
	/// </summary>
	public class FrmCertAgreement : Form
	{
		public TextBox txtCertificate = new TextBox();
		public RadioButton rbAccept = new RadioButton();
		public RadioButton rbReject = new RadioButton();

		public FrmCertAgreement()
		{
			Text = TClientController.Resources.GetString("FrmCertAgreement.Text");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(460, 270);

			Label lblInfo = new Label();
			lblInfo.Text = TClientController.Resources.GetString("FrmCertAgreement.Info");
			lblInfo.SetBounds(10, 10, 440, 20);
			txtCertificate.Multiline = true;
			txtCertificate.ReadOnly = true;
			txtCertificate.ScrollBars = ScrollBars.Vertical;
			txtCertificate.SetBounds(10, 35, 440, 120);
			rbAccept.Text = TClientController.Resources.GetString("FrmCertAgreement.Accept");
			// Accept is preselected, so pressing Enter, which AcceptButton maps to OK, accepts
			// unless the user first switches to Reject.
			rbAccept.Checked = true;
			rbAccept.SetBounds(10, 165, 440, 22);
			rbReject.Text = TClientController.Resources.GetString("FrmCertAgreement.Reject");
			rbReject.SetBounds(10, 190, 440, 22);

			Button btnOK = new Button();
			btnOK.Text = TClientController.Resources.GetString("Button.OK");
			btnOK.DialogResult = DialogResult.OK;
			btnOK.SetBounds(375, 235, 75, 25);

			Controls.Add(lblInfo);
			Controls.Add(txtCertificate);
			Controls.Add(rbAccept);
			Controls.Add(rbReject);
			Controls.Add(btnOK);
			// There is no Cancel button, so closing through the title bar gives
			// DialogResult.Cancel rather than OK.
			AcceptButton = btnOK;
		}
	}
}
