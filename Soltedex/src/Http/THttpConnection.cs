/*
 * Sends a TPacket to a server as the body of an HTTP POST and reads the reply packet from the
 * response body. The constructor fixes the target URI and proxy once. Each Request call builds a
 * fresh WebRequest from them, writes the marshalled packet and turns any failure into a
 * TConnectionSoltedexException. Close does nothing, since no connection is held between requests.
 */
using System;
using System.Net;
using Soltedex.Packet;
using System.IO;
using Soltedex;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Security.Cryptography;


namespace Soltedex.Http
{
public class THttpConnection : TServerConnection
{
	internal static char[] separator = {' ', '\t'};

	private string URI;

	private IWebProxy proxy;

	public THttpConnection(string URI)
	{
		int proxyIndex = URI.IndexOf('#');
		if (proxyIndex == -1)
		{
			this.URI = URI;
			WebRequest.DefaultWebProxy.Credentials = CredentialCache.DefaultCredentials;
			this.proxy = WebRequest.DefaultWebProxy;
		} else
		{
			this.URI = "http://"+URI.Substring(proxyIndex+1);
			Uri proxyAddress = new Uri(URI.Substring(0,proxyIndex));
			WebProxy webProxy = new WebProxy();
			webProxy.Address = proxyAddress;
			if (proxyAddress.UserInfo != "")
			{
				string proxyUInfo = proxyAddress.UserInfo;
				string password = "";
				// User info without ':' becomes the user name with an empty password; only the
				// first ':' splits, so a password may itself contain ':'.
				if (proxyUInfo.IndexOf(':') != -1)
				{
					password = proxyUInfo.Substring(proxyUInfo.IndexOf(':') + 1);
					proxyUInfo = proxyUInfo.Substring(0, proxyUInfo.IndexOf(':'));
				}
				webProxy.Credentials = new NetworkCredential(proxyUInfo,password);
			}
			this.proxy = webProxy;
		}
	}

	/// <summary>
	/// Accepts the server certificate only when the platform reported no policy errors of any kind.
	/// </summary>
	protected bool RemoteCertificateValidationCallback(
         object sender,
         X509Certificate certificate,
         X509Chain chain,
         SslPolicyErrors sslPolicyErrors)
	{
		return sslPolicyErrors == SslPolicyErrors.None;
	}

	public override TPacket Request(TPacket packet, int timeout)
	{
		try
		{
				WebRequest request = WebRequest.Create(URI);
				request.Method = "POST";
				request.Timeout = timeout;
				// ServicePointManager holds this callback for the whole process, so it applies to
				// every request made there, not only this one.
				ServicePointManager.ServerCertificateValidationCallback  = new RemoteCertificateValidationCallback(this.RemoteCertificateValidationCallback);

				request.Proxy = this.proxy;

				// SizeOf is taken as the exact body length, so it must match the bytes Marshal
				// writes.
				request.ContentLength = packet.SizeOf;
				
				Stream requestStream = request.GetRequestStream();

				try
				{
					packet.Marshal(new BinaryWriter(requestStream));					
				}
				finally
				{
					requestStream.Close();
				}
				
				// Error statuses make GetResponse throw, which the general catch wraps; this check
				// also rejects other non-200 replies.
				HttpWebResponse response = (HttpWebResponse)request.GetResponse();
				if (response.StatusCode != HttpStatusCode.OK)
					throw new TConnectionSoltedexException("Status code returned " + 
						response.StatusCode + " " + response.StatusDescription);
			
				try
				{
					return new TPacket(new BinaryReader(response.GetResponseStream()));;
				}
				finally
				{
					response.Close();
				}
		
		} catch ( TConnectionSoltedexException )
		{
			throw;
		} catch (Exception e)
		{
			throw new TConnectionSoltedexException("Request sending failed " + e.Message);
		}

	}

	public override void Close(){}



}

}
