using System;
using System.IO;

namespace FendeTra
{
	/// <summary>
	/// Log class
	/// </summary>
	public class Log
	{
		static private string path;

		private static string dateTime()
		{
			return DateTime.UtcNow.ToString("G");
		}

		/// <summary>
		/// Open log
		/// </summary>
		/// <param name="path">Log path</param>
		public static void Open(string path)
		{
			Log.path = path;
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			Log.Write(LogLevels.INFO, "Log opened");
		}

		/// <summary>
		/// Log message
		/// </summary>
		/// <param name="logLevel">Log level</param>
		/// <param name="format">Format</param>
		/// <param name="arg">Arguments</param>
		public static void Write(LogLevels logLevel, string format, params object[] arg)
		{
			StreamWriter sw = new StreamWriter(path, true);
			try
			{
				sw.Write(dateTime()+"  ");
				sw.WriteLine(format, arg);
			}
			finally
			{
				sw.Close();
			}
		}

		/// <summary>
		/// Close log
		/// </summary>
		public static void Close()
		{
			Log.Write(LogLevels.INFO, "Log closed");
		}
	}
}
