/*
 * Accepts TCP connections and answers one POST per connection, whose body is read as a TPacket and
 * passed to a caller-supplied RequestProcessor. The packet that processor returns is sent back as
 * the HTTP response body. THttpServer.Start hands each accepted socket to a new thread running
 * TRequest.Process. Process parses the request, calls the processor and turns any THttpException
 * into a status-only TResponse. A static counter shared by all threads caps concurrent requests,
 * and every log line goes through the LogProcessor delegate tagged with the client's endpoint.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using Soltedex.Packet;

namespace Soltedex.Http
{
	public class TConnectionInfo
	{
		public IPEndPoint RemoteEndPoint;
	}

	/// <summary>
	/// Carries the HTTP status that Process sends back; the parameterless constructor leaves Status
	/// at 0.
	/// </summary>
	public class THttpException : TSoltedexException
	{
		private int status;
		public int Status {
			get {
				return status;
			}
		}

		public THttpException()
		{
		}

		public THttpException(int status,
				string message) : base(message)
		{
			this.status = status;
		}

		public THttpException(int status,
				string message,
				Exception inner) : base(message, inner)
		{
			this.status = status;
		}
	}

	public delegate void LogProcessor(LogLevels level,
			TConnectionInfo info,
			string message);

	public enum LogLevels
	{
		Debug = 0,
		Info,
		Warning,
		Error
	}

	public delegate TPacket RequestProcessor(TPacket request);

	public class THttpServer
	{
		private TcpListener listener;

		private RequestProcessor requestProcessor;
		private LogProcessor logProcessor;

		public THttpServer(IPAddress localaddr,
				int port,
				RequestProcessor requestProcessor,
				LogProcessor logProcessor)
		{
			listener = new TcpListener(localaddr, port);
			this.requestProcessor = requestProcessor;
			this.logProcessor = logProcessor;
		}

		/// <summary>
		/// Blocks the calling thread for as long as the accept loop runs, starting one thread per
		/// connection with no cap here; the cap is enforced in TRequest.Process.
		/// </summary>
		public void Start()
		{
			listener.Start();

			while (true)
			{
				Socket socket = listener.AcceptSocket();

				TRequest request = new TRequest(socket, requestProcessor, logProcessor);

				new Thread(request.Process).Start();
			}
		}

		public void Stop()
		{
			listener.Stop();
		}
	}

	public class TRequest
	{
		private Socket socket;
		private Stream stream;
		private TPutBackStream pb;

		/// <summary>
		/// Consecutive separators give empty chunks, so "POST  / HTTP/1.1" with two spaces splits
		/// into four chunks and is rejected with 400.
		/// </summary>
		internal static char[] separator = new char[] {' ', '\t'};

		private LogProcessor logProcessor;
		private RequestProcessor requestProcessor;

		private TConnectionInfo info;
		private TPacket packet;

		/// <summary>
		/// Number of requests being processed right now across all threads, changed only through
		/// Interlocked.
		/// </summary>
		private static int requests;

		public TRequest(Socket socket,
				RequestProcessor requestProcessor,
				LogProcessor logProcessor)
		{
			this.socket = socket;
			stream = new NetworkStream(socket);
			pb = new TPutBackStream(stream);

			this.requestProcessor = requestProcessor;
			this.logProcessor = logProcessor;

			this.info = new TConnectionInfo();
			this.info.RemoteEndPoint = (IPEndPoint)socket.RemoteEndPoint;
		}

		private void parse()
		{
			string line;

			while ((line = pb.ReadLine()) == "")
				;

			string[] chunks = line.Split(separator);
			if (chunks.Length != 3)
				throw new THttpException(400, "Bad Request");

			logProcessor(LogLevels.Debug, info, "HTTP Request Line: " + line);

			if (chunks[0] != "POST")
				throw new THttpException(405, "Method Not Allowed");

			if (!chunks[2].StartsWith("HTTP/1."))
				throw new THttpException(505, "HTTP Version not supported");

			// The text after "HTTP/1." is the minor version, so "HTTP/1.1" gives 1, while
			// "HTTP/1.x" makes int.Parse throw and Process turns that into 400.
			int minor = int.Parse(chunks[2].Substring(7));

			// Headers are only logged up to the blank line; Content-Length is not consulted, and
			// TPacket decides how many body bytes to read.
			while ((line = pb.ReadLine()) != "")
			{
				logProcessor(LogLevels.Debug, info, "HTTP Header: " + line);
			}

			// For HTTP/1.1 and higher a 100 Continue is sent unconditionally, after the headers
			// and before the body is read.
			if (minor >= 1)
			{
				new TResponse(100, "Continue").Send(stream);
				logProcessor(LogLevels.Info, info, "100 Continue sent");
			}

			BinaryReader reader = new BinaryReader(pb);
			packet = new TPacket(reader);
			logProcessor(LogLevels.Debug, info, "Packet received. Length: " + packet.SizeOf);
		}

		public void Process()
		{
			Interlocked.Increment(ref requests);

			try
			{
				try
				{
					logProcessor(LogLevels.Info, info, "Connection estabilished");

					// The counter already includes this request, so with ten others active this
					// one makes eleven and gets 503.
					if (requests > 10)
					{
						throw new THttpException(503, "Service Unavailable");
					}

					try
					{
						parse();
					}
					catch (THttpException)
					{
						throw;
					}
					catch
					{
						throw new THttpException(400, "Bad Request");
					}

					TPacket response = requestProcessor(packet);
					logProcessor(LogLevels.Debug, info, "Response packet received. Length: " + response.SizeOf);
					new TResponse(response).Send(stream);
					logProcessor(LogLevels.Info, info, "Response sent.");
				}
				catch (THttpException e)
				{
					new TResponse(e.Status, e.Message).Send(stream);
					logProcessor(LogLevels.Warning, info, "HTTP error sent: " + e.Status + " " + e.Message);
				}
			}
			catch (Exception e)
			{
				logProcessor(LogLevels.Error, info, "Fatal unhandled exception: " + e.ToString());
			}
			finally
			{
				// Each cleanup step swallows its own errors so the log call and the counter
				// decrement still run.
				try
				{
					socket.Shutdown(SocketShutdown.Receive);
				}
				catch {}

				try
				{
					socket.Close();
				}
				catch {}

				logProcessor(LogLevels.Info, info, "Connection closed.");

				Interlocked.Decrement(ref requests);
			}
		}
	}

	public class TResponse
	{
		private int status;
		private string reason;
		private TPacket packet;

		public TResponse(int status, string reason)
		{
			this.status = status;
			this.reason = reason;
		}

		public TResponse(TPacket packet)
		{
			this.packet = packet;
			this.status = 200;
			this.reason = "OK";
		}

		/// <summary>
		/// Headers go out as ASCII and are flushed before the BinaryWriter writes the body, so they
		/// precede the packet bytes; without a packet only the status line and headers are sent.
		/// </summary>
		public void Send(Stream s)
		{
			StreamWriter sw = new StreamWriter(s, Encoding.ASCII);
			sw.Write("HTTP/1.1 {0} {1}\r\n", status, reason);
			sw.Write("Date: {0}\r\n", DateTime.UtcNow.ToString("r"));
			sw.Write("Connection: close\r\n");
			sw.Write("Server: SOLTEDEX server\r\n");
			if (packet != null)
			{
				sw.Write("Content-Type: application/octet-stream\r\n");
				sw.Write("Content-Length: {0}\r\n", packet.SizeOf);
			}
			sw.Write("\r\n");
			sw.Flush();

			if (packet != null)
			{
				BinaryWriter bw = new BinaryWriter(s);
				packet.Marshal(bw);
				bw.Flush();
			}
		}
	}
}
