/*
 * Shows a single message in the same skinned popup the tray control uses and ends its message loop
 * when the popup hides.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FendeTra.Controller {
	/// <summary>
	/// Zusammenfassung für TShowMessage.
	/// </summary>
	public class TShowMessageContext : System.Windows.Forms.ApplicationContext {

		//Konstruktor
		public TShowMessageContext(string message) {

			// Same bitmaps, layout and colours as the tray popup, but nothing except the close
			// button reacts to clicks.
			TaskbarNotifier tN = new TaskbarNotifier();

			tN.SetBackgroundBitmap(new Bitmap(this.GetType().Module.Assembly.GetManifestResourceStream("skin.bmp")), Color.FromArgb(255, 0, 255));
			tN.SetCloseBitmap(new Bitmap(this.GetType().Module.Assembly.GetManifestResourceStream("close.bmp")), Color.FromArgb(255, 0, 255), new Point(127, 8));
			tN.TitleRectangle = new Rectangle(50, 9, 70, 25);
			tN.ContentRectangle = new Rectangle(12, 45, 123, 63);
			tN.NormalTitleColor = Color.FromArgb(0,0,255);
			tN.HoverTitleColor = Color.FromArgb(0,0,255);
			tN.CloseClickable = true;
			tN.TitleClickable = false;
			tN.ContentClickable = false;
			tN.EnableSelectionRectangle = false;
			tN.KeepVisibleOnMousOver = false;

			tN.Hidden += new System.EventHandler(this.taskbarNotifier1_Hidden);

			// Uses the same three timing values as the tray control's short popups.
			tN.Show(TClientController.Resources.GetString("Notifier.Title"), message, 500, 5000, 500);
		}



		/// <summary>
		/// ExitThread ends the message loop run with this context, so a caller blocked in
		/// Application.Run continues.
		/// </summary>
		private void taskbarNotifier1_Hidden(object sender, EventArgs e) {
			ExitThread();
		}

	}
}
