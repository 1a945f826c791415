namespace FendeTra.Upgrade {
	using System;
	using System.IO;

	/// <summary>
	/// Puts the unpacked update files over the program's folder; the launcher's restart runs them.
	/// </summary>
	public class TUpgrade {
		private string dir;

		public TUpgrade(string dir) {
			this.dir=dir;
		}

		public void Upgrade() {
			string target=AppDomain.CurrentDomain.BaseDirectory;
			foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories)) {
				string dest=Path.Combine(target, file.Substring(dir.Length).TrimStart(Path.DirectorySeparatorChar));
				Directory.CreateDirectory(Path.GetDirectoryName(dest));
				File.Copy(file, dest, true);
				Log.Write(LogLevels.INFO, "Upgraded {0}", dest);
			}
		}
	}
}
