/*
 * Runs a TClient and blocks the main thread on a shared monitor until the client's stop callback
 * pulses it. Main then returns an exit code that tells whether a restart was asked for.
 */
using System;
using Soltedex;

namespace FendeTra.Executable
{
    public class TClientExecutable : MarshalByRefObject
    {
        private static TClient client;
        private static bool restart;
        private static Object obj;

        private static void OnApplicationExit(object sender, EventArgs e)
        {
            client.Stop();
        }

		/// <summary>
		/// Given to TClient as its stop callback; the restart flag is set before the pulse so Main
		/// sees it once it wakes.
		/// </summary>
		private static void stopper(bool _restart)
		{
			TClientExecutable.restart = _restart;
			TClientExecutable.client.Stop();
			lock (obj)
				System.Threading.Monitor.Pulse(obj);
		}

		[STAThread]
		public static int Main(string[] args)
        {
            if (!AppDomain.CurrentDomain.ShadowCopyFiles)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Please use 'Soltedex.exe /A:FendeTraExecutable' to run this application.",
                    "FendeTra",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
                return 0;
            }

			client = new TClient(stopper);

			obj = new object();
            try
            {
                // Start runs under the lock, so a stopper call from another thread waits until
                // Wait releases the lock, and its pulse still reaches Main.
                lock (obj)
				{
					client.Start(args);
					System.Threading.Monitor.Wait(obj);
				}
            }
            catch (TSoltedexException e)
            {
                System.Windows.Forms.MessageBox.Show(
                    e.Message,
                    "FendeTra",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
            }
            // Restart gives 47; a normal stop or a startup exception gives 0.
            if (restart)
                return 47;
            return 0;
        }
    }
}
