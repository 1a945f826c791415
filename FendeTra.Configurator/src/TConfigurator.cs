namespace FendeTra.Configurator
{
	using System.Resources;

	/// <summary>
	/// Opens the settings dialog for the client behind the proxy. Resources holds the dialog's
	/// message strings.
	/// </summary>
	public class TConfigurator
	{
		public static ResourceManager Resources = new ResourceManager(typeof(TConfigurator));

		private GalvoNor.IClientProxy proxy;

		public TConfigurator(GalvoNor.IClientProxy proxy)
		{
			this.proxy = proxy;
		}

		/// <summary>
		/// Builds a new FrmMain, which reads the client's current config, and shows it modally.
		/// </summary>
		public void Show()
		{
			FrmMain frm = new FrmMain(proxy);
			frm.ShowDialog();
			frm.Dispose();
		}
	}
}
