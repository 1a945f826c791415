/*
 * Runs the client process. Start takes a named mutex to block a second instance, loads the
 * defaults with the config file over them, opens the log, publishes a client proxy and a version
 * object over TCP remoting, and starts a worker thread. The worker waits on the scheduler and runs
 * one Work cycle: certificate request, config send, send and receive, then disconnect. It repeats
 * until restarting is set, which NewConfig, the main module or a failed cycle can cause. Exit and
 * Restart pass to the stopper handler on a new thread.
 */
using System;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.CompilerServices;
using System.Threading;
using System.IO;
using System.Reflection;
using GalvoNor;
using Soltedex;

namespace FendeTra
{
	/// <summary>
	/// FendeTra object
	/// </summary>
	public class TClient
	{
		private TMainModule mainModule;
		private Thread thread;
		private TClientProxy clientProxy;
		private TVersion version;
		private TcpChannel channel;
		private bool restarting;
		private TScheduler scheduler;

		/// <summary>
		/// It is static so the later saves in Work and NewConfig write to the file Start chose.
		/// </summary>
		public static string configFile;
		private Mutex mutex;

		/// <summary>
		/// Construct the client
		/// </summary>
		/// <param name="stopper">Stop handler</param>
		public TClient(StopHandler stopper)
		{
			mainModule = new TMainModule();
			this.stopper = stopper;
		}

		/// <summary>
		/// Wake up the client
		/// </summary>
		public void Wakeup()
		{
			scheduler.Wakeup();
		}
		
		/// <summary>
		/// Exit the client
		/// </summary>
		public void Exit()
		{
			// The handler runs on its own thread, so the caller returns without waiting for it;
			// this includes Worker, which calls Restart.
			Thread t = new Thread(new ThreadStart(callStop));
			t.Start();
		}

		/// <summary>
		/// Restart the client
		/// </summary>
		public void Restart()
		{
			Thread t = new Thread(new ThreadStart(callRestart));
			t.Start();
		}

		/// <summary>
		/// Save new config to file and restart
		/// </summary>
		/// <param name="newConfig">Config</param>
		public void NewConfig(TConfig newConfig)
		{
			// Marking the config unsent makes the client send it after the restart; the wakeup
			// lets Worker see restarting without waiting for the next scheduled event.
			newConfig.Set("FendeTra.ConfigSent", false);
			newConfig.Save(configFile);

			restarting = true;
			scheduler.Wakeup();
		}

		private void checkMutex()
		{
			string id = "Global\\FendeTra";

			// && binds tighter than ||, so this is NT version 4 or older, or the Windows 9x
			// family.
			if (Environment.OSVersion.Platform == PlatformID.Win32NT &&
				Environment.OSVersion.Version.Major<=4 ||
				Environment.OSVersion.Platform == PlatformID.Win32Windows)
			{
				// Windows 95 and NT 4 doesn't support Global\\
				id = "FendeTra";
			}

			// If another process owns the mutex, WaitOne with a zero timeout fails at once and
			// startup stops; the field keeps the mutex referenced while the client runs.
			mutex = new Mutex(true, id);
			if (!mutex.WaitOne(0, false)) throw new TSoltedexException("FendeTra is already running.");
		}

		/// <summary>
		/// Start the client
		/// </summary>
		/// <param name="args">Console arguments</param>
		public void Start(string[] args)
		{
			checkMutex();
			// set default config file name
			configFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FendeTra.config");

			for (int i=0; i<args.Length; i++)
			{
				// Matching ignores case, 8 is the length of /CONFIG:, and the last such argument
				// wins; /config:other.config yields other.config.
				if (args[i].ToUpperInvariant().StartsWith(("/CONFIG:")))
				{
					configFile = args[i].Substring(8);
				}
			}

			try
			{
				// The file is loaded over the defaults. Any failure here, including a wrong value
				// type found in ClientConfig.Load, is reported as a single config error.
				Config.Current = DefaultConfig.GetConfig();
				if (File.Exists(configFile))
				{
					Config.Current.Load(configFile);
				}
				ClientConfig.Load(Config.Current);
			}
			catch (Exception e)
			{
				throw new TSoltedexException("Cannot load/parse config file - "+e.Message);
			}

			// Relative paths in the config, such as the default inbox\\, then resolve against the
			// application's base directory.
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
			Directory.CreateDirectory(ClientConfig.TransactionsPath);
			Log.Open(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log/FendeTra.log"));
			Log.Write(LogLevels.INFO, "FendeTra ver. "+Assembly.GetExecutingAssembly().GetName().Version.ToString());

			scheduler = new TScheduler(mainModule);
			Server.Stats = new TStats();
			Server.Stats.Status = ClientStatus.Running;
			Server.Stats.Version = Assembly.GetExecutingAssembly().GetName().Version;

			channel = new TcpChannel(ClientConfig.RemotingPort);
			ChannelServices.RegisterChannel(channel);
			clientProxy = new TClientProxy(this);
			version = new TVersion();

			RemotingServices.Marshal(clientProxy, "clientproxy");
			RemotingServices.Marshal(version, "version");
			thread = new Thread(new ThreadStart(Worker));
			thread.Start();
			Log.Write(LogLevels.INFO, "Started successfully");
		}

		/// <summary>
		/// Stop the client
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void Stop()
		{
			// Synchronized serializes concurrent calls; a call made after a completed stop returns
			// at once.
			if (Server.Stats.Status == ClientStatus.Stopped) return;
			Server.Stats.Status = ClientStatus.Stopping;
			try
			{
				if (thread != null)
				{
					// Abort makes Worker catch ThreadAbortException and reset it; Join waits until
					// the worker has ended.
					thread.Abort();
					thread.Join();
					thread = null;
				}
				if (clientProxy != null)
				{
					RemotingServices.Disconnect(clientProxy);
					clientProxy = null;
				}
				if (version != null)
				{
					RemotingServices.Disconnect(version);
					version = null;
				}
				if (channel != null)
				{
					ChannelServices.UnregisterChannel(channel);
					channel.StopListening(null);
					channel = null;
				}
			}
			catch (Exception er)
			{
				Log.Write(LogLevels.ERROR, "Unhandled exception: {0}", er.ToString());
			}

			Log.Close();
			Server.Stats.Status = ClientStatus.Stopped;
		}

		private void callRestart()
		{
			stopper(true);
		}

		private void callStop()
		{
			stopper(false);
		}

		private event StopHandler stopper;

		private void Worker()
		{
			try
			{
				while (true)
				{
					// wait for the next scheduled event
					scheduler.WaitForNextEvent();

					if (restarting) 
					{
						Restart();
						break;
					}

					Work();
					if (restarting) 
					{
						Restart();
						break;
					}
				}
				// After it asks for a restart, the worker sleeps forever, and only the abort in
				// Stop ends it.
				Thread.Sleep(-1);
			}
			catch (ThreadAbortException)
			{
				// catch exception so that it does not propagate
				Thread.ResetAbort();
			}
			catch {}
		}

		private void Work()
		{
			try
			{
				Server.Stats.Error = ClientErrors.NoError;

				if (ClientConfig.UserCertRequest)
				{
					if (mainModule.certModule.RequestCert())
					{
						// After a successful request the flag is cleared and the config is marked
						// unsent, so this same cycle then sends the new keys; saving and reloading
						// keeps ClientConfig in step.
						Config.Set("FendeTra.CurrentUser.Certificate.Request", false);
						Config.Set("FendeTra.ConfigSent", false);
						Config.Current.Save(configFile);
						ClientConfig.Load(Config.Current);
					}
				}

				// Send public keys to the server
				if (ClientConfig.SendConfig && !ClientConfig.ConfigSent && UserDirectory.GetCurrentUser().HasSignKey)
				{
					if (mainModule.SendConfig())
					{
						Config.Set("FendeTra.ConfigSent", true);
						Config.Current.Save(configFile);
						ClientConfig.Load(Config.Current);
					}
				}

				mainModule.Send();
				mainModule.Receive();
				
				// A config received from the server is saved but not loaded, so it takes effect
				// only after the client restarts.
				if (mainModule.newConfig!=null)
				{
					mainModule.newConfig.Set("FendeTra.ConfigSent", false);
					mainModule.newConfig.Save(configFile);
					mainModule.newConfig = null;
				}

				if (mainModule.Restart) restarting = true;
				// Disconnect runs only when the cycle succeeds; the Connection getter in the next
				// cycle reconnects from the first string.
				Server.Disconnect();
			}
			catch (ThreadAbortException)
			{
				Log.Write(LogLevels.INFO, "Client has been aborted."); 
			}
			catch (TConnectionSoltedexException re)
			{
				Log.Write(LogLevels.ERROR, "Connection failed - {0}.", re.Message);
				Server.Stats.Error = ClientErrors.UnableToConnect;
			}
			catch (Exception er)
			{
				Log.Write(LogLevels.ERROR, "Unhandled exception: {0}", er.ToString());
				Server.Stats.Error = ClientErrors.Unspecified;
				// Unexpected errors trigger a restart, while connection failures only record the
				// error and wait for the next event.
				restarting = true;
			}
		}
	}
}
