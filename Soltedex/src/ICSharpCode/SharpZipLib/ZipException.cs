using System;

namespace ICSharpCode.SharpZipLib
{
	/// <summary>
	/// Represents exception conditions specific to Zip archive handling
	/// </summary>
	public class ZipException : System.Exception
	{
		/// <summary>
		/// Initialise a new instance of <see cref="ZipException"></see>.
		/// </summary>
		public ZipException() : base() {}
		
		/// <summary>
		/// Initialise a new instance of <see cref="ZipException"></see> with a message.
		/// </summary>
		/// <param name="msg"></param>
		public ZipException(string msg) : base(msg) {}
	}
}
