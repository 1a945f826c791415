/*
 * Keeps one shared server connection in static state. The Connection getter connects lazily from
 * the first connection string. Reconnect makes up to three attempts and moves to the next string
 * after each failure. Disconnect closes the connection and hangs up a dial-up line only if Connect
 * dialed it.
 */
using System;
using System.Threading;
using FendeTra.Ras;
using GalvoNor;
using Soltedex;
using Soltedex.Http;

namespace FendeTra
{
	/// <summary>
	/// Server connection strings
	/// </summary>
	public class Server
	{
		private static TServerConnection connection;
		private static bool disconnect;

		/// <summary>
		/// Current connection
		/// </summary>
		public static TServerConnection Connection
		{
			get
			{
				if (connection == null)
				{
					// Each fresh connection starts again at the first string, so an index advanced
					// by Reconnect does not carry over after Disconnect.
					connectionIndex = 0;
					Connect();
				}

				return Server.connection;
			}
		}
		public static TStats Stats;

		private static int connectionIndex;

		/// <summary>
		/// Connect to server
		/// </summary>
		public static void Connect()
		{
			if (!WinInet.IsConnected()) 
			{
				try
				{
					// A failed dial is ignored and the HTTP connection is still attempted.
					WinInet.Dial();
					disconnect = true;
				}
				catch {}
			}
			Log.Write(LogLevels.INFO, "Connecting to "+ClientConfig.ConnectionStrings[connectionIndex]);
			connection = new THttpConnection(ClientConfig.ConnectionStrings[connectionIndex]);
		}

		/// <summary>
		/// Reestablish connection
		/// </summary>
		public static void Reconnect()
		{
			// With two strings and the index at 0, the attempts use 0, 1 and 0, and the index ends
			// at 1 when the exception is thrown.
			for (int i=0; i<3; i++) 
			{
				try 
				{
					Connect();
					return;
				}
				catch{}

				// Try next connection string
				TryNext();
			}

			throw new TConnectionSoltedexException("Reconnection failed");
		}

		/// <summary>
		/// Try next connection string
		/// </summary>
		public static void TryNext()
		{
			connectionIndex = (connectionIndex+1)%ClientConfig.ConnectionStrings.Length;
		}

		/// <summary>
		/// Check for connection
		/// </summary>
		/// <returns></returns>
		public static bool InternetConnected()
		{
			return WinInet.IsConnected();
		}

		public static void Disconnect()
		{
			if (connection!=null) 
			{
				try 
				{
					Log.Write(LogLevels.INFO, "Disconnecting");
					connection.Close();
					if (disconnect)
					{
						WinInet.Hangup();
					}
				}
				catch (ThreadAbortException)
				{
					// On thread abort it returns before connection is cleared.
					return;
				}
				catch (Exception e)
				{
					Log.Write(LogLevels.ERROR, "Disconnection failed - {0}", e.Message);
				}
				connection = null;
			}
		}
	}
}
