using System;
using System.ServiceProcess;
using System.ComponentModel;
using System.Configuration.Install;
using System.Threading;
using System.Diagnostics;

namespace FendeTra.Service
	{
	public class TFendeTraService : System.ServiceProcess.ServiceBase
		{
		TClient client;

		void stopper(bool restart)
			{
			System.ServiceProcess.ServiceController controller = 
				new System.ServiceProcess.ServiceController(
				"FendeTra");
			controller.Stop();
			
			if (restart)
				{
				// Stop returns before the service has stopped, so Start waits until it has.
				controller.WaitForStatus(ServiceControllerStatus.Stopped);
				controller.Start();
				}
			controller.Close();
			}

		private System.ComponentModel.Container components = null;

		public TFendeTraService()
			{
			InitializeComponent();
			// The client gets stopper so it can stop or restart this service through the service
			// control manager by name.
			client = new TClient(new StopHandler(stopper));
			}

		private static void Main()
			{
			AppDomain.CurrentDomain.UnhandledException += 
				new UnhandledExceptionEventHandler(UnhandledException);

			// Make the control dll shadow copied to our cache
			// so that we don't lock the directory on the put:
			AppDomain.CurrentDomain.SetShadowCopyFiles();

			System.ServiceProcess.ServiceBase[] ServicesToRun;

			ServicesToRun = new ServiceBase[] { new TFendeTraService() };

			System.ServiceProcess.ServiceBase.Run(ServicesToRun);
			}

		private void InitializeComponent()
			{
			this.components = new System.ComponentModel.Container();
			this.ServiceName = "FendeTra";
			}

		protected override void Dispose( bool disposing )
			{
			if (disposing)
				{
				if (components != null)
					{
					components.Dispose();
					}
				}
			base.Dispose(disposing);
			}

		/// <summary>
		/// Logging must never throw from inside an error path, so any failure here, such as a
		/// missing event source, is swallowed.
		/// </summary>
		private static void error(Exception e)
			{
			try
				{
				EventLog elog = new EventLog();
				elog.Source    = "FendeTra";
				elog.WriteEntry(
					"Unrecoverable error: " + e.ToString(), 
					EventLogEntryType.Error);
				elog.Close();
				}
			catch
				{
				}
			}

		/// <summary>
		/// A failure in client.Start is logged and thrown on, so the service does not start.
		/// </summary>
		protected override void OnStart(string[] args)
			{
			try
				{
				client.Start(args);
				}
			catch (Exception e)
				{
				error(e);
				throw;
				}
			}
 
		protected override void OnStop() 
			{
			try
				{
				client.Stop();
				}
			catch (Exception e)
				{
				error(e);
				}
		}

		/// <summary>
		/// Runs for exceptions on any thread; logging is the only action here, the runtime still
		/// terminates the process afterwards.
		/// </summary>
		private static void UnhandledException(object sender, 
			UnhandledExceptionEventArgs e)
			{

			// ThreadAbortException doesn't get handled at runtime,
			// so don't log it; the message system overloads it
			// in an OO goto, and relies on it to main control.
			if (e.ExceptionObject is System.Threading.ThreadAbortException)
				{
				return;
				}
			error((Exception)e.ExceptionObject);
			}
		}




	[RunInstaller(true)]
	public class TServiceInstaller : Installer
		{
		System.ServiceProcess.ServiceInstaller serviceInstaller;
		System.ServiceProcess.ServiceProcessInstaller processInstaller;

		public TServiceInstaller()
			{
			processInstaller = new ServiceProcessInstaller();
			serviceInstaller = new ServiceInstaller();

			processInstaller.Account = ServiceAccount.LocalSystem;
			serviceInstaller.StartType = ServiceStartMode.Manual;
			serviceInstaller.ServiceName = "FendeTra";

			// Both installers are needed: one registers the service, the other sets the account it
			// runs under.
			Installers.Add(serviceInstaller);
			Installers.Add(processInstaller);
			}
		}
	}
