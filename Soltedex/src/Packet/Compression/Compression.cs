/*
 * Maps a one-byte algorithm code to a TCompressor that wraps streams with SharpZipLib compression.
 * A caller gets an instance from the static TCompressor.CreateCompressor and wraps an output
 * stream with the instance's CreateCompressor. After writing, it must pass that wrapper to Finish
 * so trailing compressed data is written; for reading, it wraps an input stream with
 * CreateDecompressor. The null variant returns the stream itself, so the same sequence works
 * uncompressed.
 */
using System.IO;

using Soltedex.Packet;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.GZip;

namespace Soltedex.Packet.Compression {
/// <summary>
/// Byte-backed so the code fits one byte; None is an alias of 0, so both names select the null
/// compressor.
/// </summary>
public enum CompressionAlgorithms : byte {
	Uncompressed = 0,
	None = Uncompressed,
	BZip2 = 1,
	Zip = 2,
	GZip = 3
}

public class TNullCompressor : TCompressor {

	override public Stream CreateCompressor(Stream ostream) {
		return ostream;
	}

	override public Stream CreateDecompressor(Stream istream) {
		return istream;
	}

	override public void Finish(Stream stream) {
	}
}

public class TBZip2Compressor : TCompressor {

	override public Stream CreateCompressor(Stream ostream) {
		BZip2OutputStream bzip2 = new ICSharpCode.SharpZipLib.BZip2.BZip2OutputStream(ostream);
		// Keeps the underlying stream open when Finish closes this wrapper, so the caller can keep
		// writing to it.
		bzip2.IsStreamOwner = false;
		return bzip2;
	}

	override public Stream CreateDecompressor(Stream istream) {
		return new ICSharpCode.SharpZipLib.BZip2.BZip2InputStream(istream);
	}

	override public void Finish(Stream stream) {
		// Closing writes the last block; the stream it writes into stays open.
		((BZip2OutputStream)stream).Close();
	}

}

/// <summary>
/// Compression algorithm using zlib deflate algorithm.
/// </summary>
public class TZipCompressor : TCompressor
{
	/// <summary>
	/// Deflater level handed to each new Deflater; BEST_SPEED unless given.
	/// </summary>
	private int lvl;
	
	/// <summary>
	/// Creates a new TZipCompressor with Deflater.BEST_SPEED as the compression level.
	/// </summary>
	public TZipCompressor()
	{
		this.lvl = Deflater.BEST_SPEED;
	}
	
	/// <summary>
	/// Creates a new TZipCompressor with a user specified compression level.
	/// </summary>
	/// <param name="lvl">The compression level</param>
	public TZipCompressor(int lvl)
	{
		this.lvl = lvl;
	}
	
	override public Stream CreateCompressor(Stream ostream)
	{
		// Each call creates its own Deflater, so wrappers never share compression state.
		return new DeflaterOutputStream(ostream, new Deflater(lvl));
	}

	override public Stream CreateDecompressor(Stream istream) {
		return new InflaterInputStream(istream);
	}

	/// <summary>
	/// Finish writes the remaining deflate output but leaves the underlying stream open.
	/// </summary>
	override public void Finish(Stream stream) {
		((DeflaterOutputStream)stream).Finish();
	}
}

public class TGZipCompressor : TCompressor {

	override public Stream CreateCompressor(Stream ostream) {
		return new GZipOutputStream(ostream);
	}

	override public Stream CreateDecompressor(Stream istream) {
		return new GZipInputStream(istream);
	}

	/// <summary>
	/// Finish writes the gzip trailer while leaving the underlying stream open.
	/// </summary>
	override public void Finish(Stream stream) {
		((GZipOutputStream)stream).Finish();
	}
}

public abstract class TCompressor {

	public abstract Stream CreateCompressor(Stream ostream);

	public abstract Stream CreateDecompressor(Stream istream);

	/// <summary>
	/// Codes outside the four listed cases return null rather than throwing, so a value read from
	/// input must be checked by the caller.
	/// </summary>
	public static TCompressor CreateCompressor(CompressionAlgorithms compressionAlgorithm) {
		switch (compressionAlgorithm) {
		case CompressionAlgorithms.Uncompressed:
			return new TNullCompressor();
		case CompressionAlgorithms.BZip2:
			return new TBZip2Compressor();
		case CompressionAlgorithms.Zip:
			return new TZipCompressor();
		case CompressionAlgorithms.GZip:
			return new TGZipCompressor();
		default:
			return null;
		}
	}

	/// <summary>
	/// Expects the exact stream this instance's CreateCompressor returned; the casts throw
	/// InvalidCastException for any other stream.
	/// </summary>
	public abstract void Finish(Stream stream);
}
}
