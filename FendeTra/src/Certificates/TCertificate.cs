using System;
using System.IO;
using System.Xml;
using System.Security.Cryptography.X509Certificates;

using Soltedex;
using Soltedex.Packet.Cryptography;

namespace FendeTra.Certificates 
{
	/// <summary>
	/// Podstawowym systemem certyfikatów są certyfikaty X509. Ta klasa ma za zadanie hermetyzować certyfikaty X509, oraz dodać obsługę certyfikatów SOLTEDEX-owych.
	/// </summary>
	public class TCertificate 
	{
		/// <summary>
		/// Zdefiniowanie globalnego STORE'a dla certyfikatów.
		/// </summary>
		public static readonly StoreName STORENAME = StoreName.My;
		/// <summary>
		/// Zdefiniowanie globalnej lokalizacji STORE'a dla certyfikatów.
		/// </summary>
		public static readonly StoreLocation STORELOCATION = StoreLocation.CurrentUser;

		/// <summary>
		/// Podstawa do certyfikatu SOLTEDEX.
		/// </summary>
		X509Certificate2 cert;

		/// <summary>
		/// Stworzenie obiektu zhermetyzowanego w ramach zmiennej.
		/// </summary>
		/// <param name="c"></param>
		private TCertificate(X509Certificate2 c)
		{
			cert = c;
		}

		/// <summary>
		/// Odwraca kolejność bajtów numeru seryjnego zapisanego szesnastkowo.
		/// </summary>
		/// <param name="s">Numer seryjny.</param>
		/// <returns></returns>
		public static string FixSerialNumber(string s)
		{
			// Reverses the order of hex byte pairs, e.g. "0A1B2C" becomes "2C1B0A". The input
			// length must be even; an odd length makes Substring throw.
			string rval = "";
			while (s.Length > 0)
			{
				rval += s.Substring(s.Length - 2, 2);
				s = s.Substring(0, s.Length - 2);
			}
			return rval;
		}

		/// <summary>
		/// Tworzy nowy certyfikat na podstawie pliku.
		/// </summary>
		/// <param name="filename">Plik.</param>
		/// <returns></returns>
		public static TCertificate CreateFromCerFile(string filename)
		{
			X509Certificate2 x509 = new X509Certificate2(filename);
			return new TCertificate(x509);
		}

		/// <summary>
		/// Tworzy nowy certyfikat na podstawie tekstu.
		/// </summary>
		/// <param name="base64">Tekst.</param>
		/// <returns></returns>
		public static TCertificate CreateFromBase64String(string base64)
		{
			byte[] data = Convert.FromBase64String(base64);
			X509Certificate2 x509 = new X509Certificate2(data);
			TCertificate c = new TCertificate(x509);
			return c;
		}

		/// <summary>
		/// Wyszukuje certyfikat na podstawie jego identyfikatora (serial).
		/// </summary>
		/// <param name="serial">Serial.</param>
		/// <returns></returns>
		public static TCertificate FindCertificateBySerial(string serial)
		{
			// An empty serial returns null without opening the store.
			if (serial == "") return null;
			X509Store store = new X509Store(STORENAME, STORELOCATION);
			store.Open(OpenFlags.ReadOnly);
			foreach (X509Certificate2 cert in store.Certificates)
			{
				// The store's serial is reversed the same way as GetSerialNumberString, so the
				// stored serial must be in that form to match.
				string x509serial = FixSerialNumber(cert.SerialNumber);
				if (x509serial == serial)
					return new TCertificate(cert);
			}
			return null;
		}

		/// <summary>
		/// Wyszukuje najlepszy certyfikat.
		/// </summary>
		/// <returns></returns>
		public static TCertificate SearchBestCertificate()
		{
			X509Store store = new X509Store(STORENAME, STORELOCATION);
			store.Open(OpenFlags.ReadOnly);

			X509Certificate2 best = null;

			foreach (X509Certificate2 cert in store.Certificates)
			{
				// Only certificates that have a private key, were issued by SOLTEDEX-III and have not
				// expired are considered. Of those, the one expiring last is chosen.
				if (!cert.HasPrivateKey)
					continue;
				if (!cert.Issuer.Contains("SOLTEDEX-III"))
					continue;
				if (cert.NotAfter < DateTime.UtcNow)
					continue;
				if (best != null)
				{
					// The test is strict, so when two certificates expire at the same moment, the
					// later one in the store wins.
					if (best.NotAfter > cert.NotAfter)
						continue;
				}
				best = cert;
			}
			TCertificate pval = (best == null) ? null : new TCertificate(best);
			Log.Write(LogLevels.INFO, "Finding best certidicate. Find: {0}", pval == null ? "nil" : pval.GetSerialNumberString());
			return pval;
		}

		/// <summary>
		/// Zwraca wszystkie certyfikaty.
		/// </summary>
		/// <returns></returns>
		public static TCertificate[] EnumCertificates()
		{
			X509Store store = new X509Store(STORENAME, STORELOCATION);
			store.Open(OpenFlags.ReadOnly);
			TCertificate[] certs = new TCertificate[store.Certificates.Count];
			for (int i = 0; i < store.Certificates.Count; i++)
			{
				certs[i] = new TCertificate(store.Certificates[i]);
			}
			return certs;
		}

		/// <summary>
		/// Zamienia certyfikat w tekst.
		/// </summary>
		/// <returns></returns>
		public string ToBase64String()
		{
			byte[] data = cert.GetRawCertData();
			return Convert.ToBase64String(data);
		}

		/// <summary>
		/// Zwraca klucz publiczny zawarty w certyfikacie.
		/// </summary>
		/// <returns></returns>
		public TPublicKey GetPublicKey()
		{
			// The "as" cast yields null when the key is not RSA.
			System.Security.Cryptography.RSA key = cert.PublicKey.Key as System.Security.Cryptography.RSA;
			return new TRSAPublicKey(key, GetSerialNumberString());
		}

		/// <summary>
		/// Sprawdza, czy zaiwera certyfikat prywatny.
		/// </summary>
		/// <returns></returns>
		public bool HasPrivateKey()
		{
			return cert.HasPrivateKey;
		}

		/// <summary>
		/// Zwraca klucz prywatny zaiwerany w certyfikacie.
		/// </summary>
		/// <returns></returns>
		public TPrivateKey GetPrivateKey()
		{
			System.Security.Cryptography.RSA key = cert.PrivateKey as System.Security.Cryptography.RSA;
			return new TRSAPrivateKey(key, GetSerialNumberString());
		}

		/// <summary>
		/// Zwraca serial w stringu.
		/// </summary>
		/// <returns></returns>
		public string GetSerialNumberString()
		{
			return FixSerialNumber(cert.GetSerialNumberString());
		}

		/// <summary>
		/// Sprawdza, czy obsluguje szyfrowanie.
		/// </summary>
		public bool SupportsKeyEncryption
		{
			// Always true, whatever the certificate holds.
			get { return true; }
		}

		/// <summary>
		/// Sprawdza, czy obsluguje podpis cyfrowy.
		/// </summary>
		public bool SupportsDigitalSignature
		{
			get { return true; }
		}

		/// <summary>
		/// Zapisuje certyfikat do pliku.
		/// </summary>
		/// <param name="filename"></param>
		public void ToCerFile(string filename)
		{
			// Exports the public certificate only; the private key is not written.
			File.WriteAllBytes(filename, this.cert.Export(X509ContentType.Cert));
		}

		/// <summary>
		/// Zapisuje certyfikat w EdiXmlu.
		/// </summary>
		/// <returns></returns>
		public XmlDocument GetXml()
		{
			XmlDocument l_cert = XmlHelper.CreateXmlDocument("cert");
			XmlHelper.AddElement(l_cert, "name", cert.Subject);
			XmlHelper.AddElement(l_cert, "effectivedate", cert.GetEffectiveDateString());
			XmlHelper.AddElement(l_cert, "expiration", cert.GetExpirationDateString());
			XmlHelper.AddElement(l_cert, "serial", GetSerialNumberString());
			XmlHelper.AddElement(l_cert, "issuer", cert.Issuer);
			return l_cert;
		}

	}
}
