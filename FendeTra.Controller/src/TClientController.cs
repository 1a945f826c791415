/*
 * Starts the tray controller. Main installs a last-resort handler for UI-thread exceptions,
 * refuses to run unless the app domain shadow-copies files, and hands the arguments to the
 * constructor. The constructor loads settings into the shared Config and sets the UI culture from
 * them. It then connects to the remote client proxy and version objects over TCP. A command-line
 * switch forwards one command and shows a message; otherwise a named mutex admits one instance,
 * which creates the tray icon and runs the message loop until Exit ends it.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using System.Runtime.Remoting;
using GalvoNor;

namespace FendeTra.Controller
{
	public class TClientController
	{
		/// <summary>
		/// Shared localized strings, loaded from the resources tied to this type.
		/// </summary>
		public static ResourceManager Resources;
		/// <summary>
		/// Read by Main after the constructor returns; when set, Main returns 47 instead of 0.
		/// </summary>
		public static bool Restart;
		private static TIcon icon;
		private string configFile;

		private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e) 
		{
			MessageBox.Show($"An unrecoverable error has occured. Please contact your SOLTEDEX supplier with following information. We are sorry for any inconvience.\n{e.Exception.ToString()}", "FendeTra Controller", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			// Ends the process at once with code 1, so control never returns to Main.
			Environment.Exit(1);
		}

		public static int Main(string[] args)
		{
			Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

			Resources = new ResourceManager(typeof(TClientController));

			if(!AppDomain.CurrentDomain.ShadowCopyFiles) 
			{
				MessageBox.Show("Please use \'Soltedex.exe\' to run this application.", "FendeTra Controller", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return 0;
			}

			new TClientController(args);

			if(Restart) return 47;

			return 0;
		}

		public static void Exit()
		{
			// The guard lets Exit be called when no icon was created or it is already disposed.
			if(icon != null && !icon.IsDisposed) icon.Dispose();

			Application.Exit();
		}

		private void loadConfig()
		{
			configFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FendeTraController.config");

			Config.Current = new TConfig();

			// Defaults are set before loading, so a missing file is created holding these values.
			Config.Set("FendeTra.Controller.Host", "localhost");
			Config.Set("FendeTra.Controller.Port", "4747");
			Config.Set("FendeTra.Controller.Language", CultureInfo.CurrentUICulture.Name);
			Config.Set("FendeTra.Controller.Notifier", true);
			Config.Set("FendeTra.Controller.ExtViewer", "");

			if(File.Exists(configFile)) 
			{
				Config.Current.Load(configFile);
			} 
			else 
			{
				Config.Current.Save(configFile);
			}
		}

		public TClientController(string[] args)
		{
			try 
			{
				loadConfig();
				Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Config.Get("FendeTra.Controller.Language"));

				string url = "tcp://"+(string)Config.Get("FendeTra.Controller.Host")+":"+(string)Config.Get("FendeTra.Controller.Port");
				IClientProxy clientProxy = (IClientProxy)RemotingServices.Connect(typeof(IClientProxy), $"{url}/clientproxy");
				TVersion version = (TVersion)RemotingServices.Connect(typeof(TVersion), $"{url}/version");

				for(int i=0; i<args.Length; i++)
				{
					// Switches are matched case-insensitively and the first match wins; both are
					// handled before the mutex check, so they work while another instance runs.
					if(args[i].ToUpperInvariant().Equals("/SENDRECV"))
					{
						clientProxy.Wakeup();
						Application.Run(new TShowMessageContext(Resources.GetString("WakeupSuccess")));
						return;
					}

					if(args[i].ToUpperInvariant().Equals("/EXIT"))
					{
						clientProxy.Exit();
						Application.Run(new TShowMessageContext(Resources.GetString("ExitSuccess")));
						return;
					}
				}

				string mutexName = "Local\\FendeTra controller";
				// The Local\ prefix is dropped on NT 4 and earlier and on Win32Windows systems.
				if((Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major <= 4) || Environment.OSVersion.Platform == PlatformID.Win32Windows)
				{
					mutexName = "FendeTra controller";
				}

				Mutex appMutex = new Mutex(true, mutexName);

				if(appMutex.WaitOne(0, false))
				{
					icon = new TIcon(clientProxy, version);
					Application.Run();
					// Keeps the mutex reachable until the loop ends, so it is not collected and
					// released while this instance runs.
					GC.KeepAlive(appMutex);
					return;
				}

				MessageBox.Show(Resources.GetString("AlreadyRunning"), Resources.GetString("Title"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			catch (RemotingException)
			{
				// Both catch blocks show the same message and return, after which Main returns 0
				// unless Restart is set.
				MessageBox.Show(Resources.GetString("ConnectFailed"), Resources.GetString("Title"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			catch (SocketException)
			{
				MessageBox.Show(Resources.GetString("ConnectFailed"), Resources.GetString("Title"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
		}
	}
}
