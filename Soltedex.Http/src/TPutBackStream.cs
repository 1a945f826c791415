using System;
using System.IO;
using System.Text;

namespace Soltedex.Http
{
	/// <summary>
	/// Reads header lines from a stream and then serves the bytes it has already buffered
	/// before reading the stream again.
	/// </summary>
	public class TPutBackStream : Stream
	{
		private Stream stream;
		private byte[] buffer = new byte[4096];
		private int position;
		private int count;

		public TPutBackStream(Stream stream)
		{
			this.stream = stream;
		}

		private bool fill()
		{
			if (position < count)
				return true;
			position = 0;
			count = stream.Read(buffer, 0, buffer.Length);
			return count > 0;
		}

		/// <summary>
		/// Returns the next line without its CR LF; at the end of the stream with nothing read it
		/// throws EndOfStreamException.
		/// </summary>
		public string ReadLine()
		{
			StringBuilder line = new StringBuilder();
			bool any = false;
			while (fill())
			{
				any = true;
				char c = (char)buffer[position++];
				if (c == '\n')
					return line.ToString().TrimEnd('\r');
				line.Append(c);
			}
			if (!any)
				throw new EndOfStreamException();
			return line.ToString();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (!fill())
				return 0;
			int n = Math.Min(count, this.count - position);
			Array.Copy(this.buffer, position, buffer, offset, n);
			position += n;
			return n;
		}

		public override bool CanRead { get { return true; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return false; } }
		public override long Length { get { throw new NotSupportedException(); } }
		public override long Position
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}
		public override void Flush() { }
		public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
		public override void SetLength(long value) { throw new NotSupportedException(); }
		public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
	}
}
