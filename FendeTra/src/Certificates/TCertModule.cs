/*
 * Handles the user's certificate lifecycle against the server: it generates a PKCS#10 request,
 * sends it, registers an installed certificate, and installs one the server returns. RequestCert
 * builds a subject DN from ClientConfig and has a certificate-services object, loaded at run time,
 * produce the request. It saves the request to UserCert.req in the transactions path before
 * sending. Each exchange wraps a message in a TTransaction and calls Transfer, Complete and
 * Finish. RegCert installs the returned data and writes the certificate's serial to config, in the
 * byte-reversed form that TCertificate.FindCertificateBySerial matches. RegisterCert later uses
 * that serial to find the certificate.
 */
using System;
using System.Xml;
using System.IO;
using FendeTra.Transaction;
using Soltedex;

namespace FendeTra.Certificates
{
	/// <summary>
	/// Moduł obsługi certyfikatów SOLTEDEX, rejestracja, rejestracja ręczna i cała otoczka.
	/// </summary>
	public class TCertModule
	{
		private string escape(string req)
		{
			// Wraps the value in double quotes and drops any quotes inside it, so a DN component
			// can hold commas; e.g. Acme "X", Ltd becomes "Acme X, Ltd".
			string l_rval = "\"";
			for (int i = 0; i < req.Length; i++)
			{
				if (req[i] != '\"') l_rval += req[i].ToString();
			}
			l_rval += "\"";
			return l_rval;
		}

		/// <summary>
		/// Tworz instancje obiektu odpowiedzialnego za generowanie kluczy do certyfikat?w.
		/// </summary>
		/// <returns></returns>
		private ICertificateServices CreateCertificateServices()
		{
			string dllname = "FendeTraCertificateServicesW7.dll";
			// Major version below 6 selects the XP build of the services library, and anything
			// newer selects the W7 build.
			if (System.Environment.OSVersion.Version.Major < 6)
			{
				dllname = "FendeTraCertificateServicesXP.dll";
			}

			Log.Write(LogLevels.INFO, "Loading certificate services from: {0}", dllname);

			dllname = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, dllname);
			// The library is loaded from the application base directory and must expose
			// Soltedex.CertificateServices implementing ICertificateServices, or the cast below
			// throws.
			var servicesAssembly = System.Reflection.Assembly.LoadFrom(dllname);
			var servicesType = servicesAssembly.GetType("Soltedex.CertificateServices");
			var servicesInstance = Activator.CreateInstance(servicesType);
			ICertificateServices cs = (ICertificateServices)servicesInstance;

			Log.Write(LogLevels.INFO, "Certificate services proxy created...");

			return cs;
		}

		/// <summary>
		/// Żądanie wysłania nowego certyfikatu.
		/// </summary>
		/// <returns></returns>
		public bool RequestCert()
		{
			Log.Write(LogLevels.INFO, "Requesting new user certificate.");

			string UserCertReq = Path.Combine(ClientConfig.TransactionsPath, "UserCert.req");
			// An existing request file is reused instead of generating a new key pair, so a send
			// that failed earlier is retried with the same request.
			if (!File.Exists(UserCertReq))
			{
				try
				{
					string pkcs10 = null;
					// Produces a DN such as CN="name", O="org", L="city", C="PL" from the
					// configured parts.
					String subjectDN = "CN=" + escape(ClientConfig.UserCertDN_CN);
					subjectDN += ", O=" + escape(ClientConfig.UserCertDN_O);
					subjectDN += ", L=" + escape(ClientConfig.UserCertDN_L);
					subjectDN += ", C=" + escape(ClientConfig.UserCertDN_C);

					var cs = CreateCertificateServices();
					pkcs10 = cs.PKCS10Request(ClientConfig.UserCertExportable, ClientConfig.UserCertKeySize, subjectDN);

					StreamWriter sw = File.CreateText(UserCertReq);
					try
					{
						sw.Write(pkcs10);
					}
					finally
					{
						sw.Close();
					}
				}
				catch (System.Threading.ThreadAbortException)
				{
					return false;
				}
				catch (Exception e)
				{
					Log.Write(LogLevels.ERROR, "Can't create PKCS10 certificate request {0}.", e.ToString());
					// Removes a partly written request so the next call generates a fresh one
					// instead of sending a broken file.
					try { File.Delete(UserCertReq); }
					catch { }
					return false;
				}
			}

			try
			{
				StreamReader sr = File.OpenText(UserCertReq);
				string request = sr.ReadToEnd();
				sr.Close();
				TMessage m = FendeTra.Transaction.MessageCreator.CertRequest(request);
				TPMessage tpmessage = new TPMessage(m);
				TTransaction trans = new TTransaction(tpmessage);
				try
				{
					trans.Transfer();
					TPMessage tpresult = trans.Complete();
					TMessage result = new TMessage(tpresult, trans.DecryptStream);

					// CERTPENDING is the only accepted reply; the certificate itself arrives later
					// and is handled by RegCert.
					if (result.Type != "CERTPENDING")
					{
						Log.Write(LogLevels.ERROR, "Server should return CERTPENDING, but it didn't.");
						trans.Finish(false);
						return false;
					}
				}
				finally
				{
					// zakonczenie transakcji
					trans.Finish(false);
				}

				// The request file is deleted only after the server accepted it; any earlier
				// failure leaves it for the next attempt.
				File.Delete(UserCertReq);
				Log.Write(LogLevels.INFO, "Request successfully sent.");
				return true;
			}
			catch (TConnectionSoltedexException)
			{
				// Connection failures are passed up to the caller, unlike other errors, which are
				// logged and reported as false.
				throw;
			}
			catch (System.Threading.ThreadAbortException)
			{
				return false;
			}
			catch (Exception e)
			{
				Log.Write(LogLevels.ERROR, "Can't send certificate request {0}.", e.ToString());
				return false;
			}
		}

		/// <summary>
		/// Rejestracja certyfikatu.
		/// </summary>
		public void RegisterCert()
		{
			TCertificate cert = TCertificate.FindCertificateBySerial(ClientConfig.UserCertSerial);
			TMessage m = FendeTra.Transaction.MessageCreator.CertRegister(cert.ToBase64String());
			TPMessage tpmessage = new TPMessage(m);
			TTransaction trans = new TTransaction(tpmessage);
			trans.Transfer();
			trans.Complete();
			trans.Finish(false);
		}

		/// <summary>
		/// Zapisuje przyjęty certyfikat w systemie.
		/// </summary>
		/// <param name="message"></param>
		public void RegCert(TMessage message)
		{
			Log.Write(LogLevels.INFO, "Registering certificate");
			XmlDocument data = (message.Data as Soltedex.Packet.TXmlData).Data;
			var cs = CreateCertificateServices();
			// The server's certdata text goes to PVCS7Install, and the returned base64 certificate
			// is parsed below to read its serial.
			string cert = cs.PVCS7Install(data.SelectSingleNode("/data/certdata").InnerText);

			TCertificate c = TCertificate.CreateFromBase64String(cert);
			// Clears the stored hash, stores the new serial and resets the status to Undefined,
			// then reloads ClientConfig so the lookup below runs on the updated settings.
			Config.Set("FendeTra.CurrentUser.Certificate.Hash", "");
			Config.Set("FendeTra.CurrentUser.Certificate.Serial", c.GetSerialNumberString());
			Config.Set("FendeTra.CurrentUser.Certificate.Status", (int)CertStatus.Undefined);
			ClientConfig.Load(Config.Current);
			UserDirectory.GetCurrentUser().FindCertificate(null);
			Log.Write(LogLevels.INFO, "Registering certificate sucessfully. Serial: " + c.GetSerialNumberString());
		}

	}
}
