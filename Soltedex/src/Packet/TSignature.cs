/*
 * Holds an XML-DSig style signature over a precomputed digest rather than over the data. The
 * constructor builds Signature with SignedInfo and a Reference that carries the digest-method URI
 * and the base64 digest. It then canonicalises SignedInfo, hashes it with SHA-1, signs that hash
 * with the private key, and appends SignatureValue and KeyInfo/KeyName. Verify recomputes the
 * SignedInfo hash and checks SignatureValue with a public key, optionally comparing the embedded
 * digest first. On the wire, the signature is the UTF-8 XML with an Int32 length prefix.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;

using System.Security.Cryptography.Xml;
using System.Security.Cryptography;
using System.Xml.Schema;

using Soltedex.Packet.Hash;
using Soltedex.Packet.Cryptography;

namespace Soltedex.Packet
{
    public class TSignature
    {
        private XmlDocument xml;
        /// <summary>
        /// Maps the prefix dsig to the root element's namespace. Every XPath query in this class
        /// depends on it.
        /// </summary>
        private XmlNamespaceManager nsmgr;

        public TSignature(BinaryReader br)
        {
            Int32 length = br.ReadInt32();
            MemoryStream mr = new MemoryStream(ReadBlock(br, length));
            xml = new XmlDocument();
            // Whitespace is preserved so that canonicalising SignedInfo yields the same bytes that
            // were signed. A null XmlResolver keeps Load from resolving external resources.
            xml.PreserveWhitespace = true;
            xml.XmlResolver = null;
            xml.Load(mr);

            nsmgr = new XmlNamespaceManager(xml.NameTable);
            // The namespace is taken from the loaded root, so the queries use the document's own
            // namespace.
            nsmgr.AddNamespace("dsig", xml.DocumentElement.NamespaceURI);
        }

        /// <summary>
        /// Applies the same checks as the packet reader. A negative length throws, and so does an
        /// over-long length on a seekable stream; otherwise the block is read in chunks until it is
        /// complete or the stream ends.
        /// </summary>
        private static byte[] ReadBlock(BinaryReader br, int length)
        {
            if (length < 0)
                throw new TMarshalSoltedexException("Invalid signature length.");
            Stream s = br.BaseStream;
            if (s.CanSeek)
            {
                if (length > s.Length - s.Position)
                    throw new TMarshalSoltedexException("Signature length exceeds available data.");
                return br.ReadBytes(length);
            }
            MemoryStream ms = new MemoryStream();
            int remaining = length;
            while (remaining > 0)
            {
                byte[] chunk = br.ReadBytes(Math.Min(remaining, 4096));
                if (chunk.Length == 0) break;
                ms.Write(chunk, 0, chunk.Length);
                remaining -= chunk.Length;
            }
            return ms.ToArray();
        }

        public void Marshal(BinaryWriter bw)
        {
            MemoryStream mw = new MemoryStream();
            XmlTextWriter xtw = new XmlTextWriter(mw, Encoding.UTF8);

            xml.Save(xtw);
            xtw.Flush();

            // The length is read after Flush, so it covers every serialised byte.
            bw.Write((Int32)mw.Length);
            bw.Write(mw.ToArray());
        }
        public byte[] Marshal()
        {
            return null;
        }

        /// <summary>
        /// Writes only the SignedInfo element, runs it through inclusive C14N without comments, and
        /// hashes the result with SHA-1. Signing and verifying both use this method, so they agree
        /// as long as SignedInfo is unchanged.
        /// </summary>
        private THash computeHash()
        {
            MemoryStream mout = new MemoryStream();
            XmlTextWriter xtw = new XmlTextWriter(mout, Encoding.UTF8);

            XmlNode signedInfoElement = xml.SelectSingleNode("/dsig:Signature/dsig:SignedInfo", nsmgr);
            signedInfoElement.WriteTo(xtw);
            xtw.Flush();

            // Rewound so the transform reads the element from its start.
            mout.Position = 0;

            XmlDsigC14NTransform c14n = new XmlDsigC14NTransform(false);

            c14n.LoadInput(mout);
            Stream o = (Stream)c14n.GetOutput(typeof(Stream));
            // Rewound again because THash.Create reads from the current position.
            o.Position = 0;

            return THash.Create(o, HashAlgorithms.SHA1);
        }

        /// <summary>
        /// Vytvori novy podpis pre data z hashu s danym privatnym klucom.
        /// Pouzije podmnozinu funkcionality poskytovaneho .NETom v 
        /// System.Security.Cryptography.Xml.SignedXml.
        /// </summary>
        /// <param name="digest">Hash z dat, ktore chceme podpisat.</param>
        /// <param name="priKey">Privatny klic, ktory bude pouziti pre podpisanie.</param>
        public TSignature(THash digest, TPrivateKey priKey)
        {
            xml = new XmlDocument();
            xml.PreserveWhitespace = true;

            string dsigNS = "http://www.w3.org/2000/09/xmldsig#";

            // The root is created first. Later calls without a parent append to
            // xml.DocumentElement, so the call order fixes the element order.
            XmlHelper.AddElementNS(xml, xml, dsigNS, "Signature", null);

            nsmgr = new XmlNamespaceManager(xml.NameTable);
            nsmgr.AddNamespace("dsig", xml.DocumentElement.NamespaceURI);

            // Appended under Signature through the overload that uses the document element.
            XmlElement signedInfoElement = XmlHelper.AddElementNS(xml, dsigNS, "SignedInfo", null);

            XmlHelper.AddElementNS(xml, signedInfoElement, dsigNS, "CanonicalizationMethod", null,
                "Algorithm=http://www.w3.org/TR/2001/REC-xml-c14n-20010315");
            XmlHelper.AddElementNS(xml, signedInfoElement, dsigNS, "SignatureMethod", null,
                "Algorithm=http://www.w3.org/2000/09/xmldsig#rsa-sha1");

            XmlElement referenceElement = XmlHelper.AddElementNS(xml, signedInfoElement, dsigNS, "Reference", null);

            // The URI comes from the digest's algorithm, and the Digest property reads it back
            // through FromUri.
            XmlHelper.AddElementNS(xml, referenceElement, dsigNS, "DigestMethod", null,
                "Algorithm=" + THashAlgorithm.CreateHashAlgorithm(digest.Algorithm).Uri);
            XmlHelper.AddElementNS(xml, referenceElement, dsigNS, "DigestValue", Convert.ToBase64String(digest.Hash));

            //konecne vytvorim sam seba
            //vytvorim si instanciu podpisaca prisluchajucu danemu podpisu
            //v mojom systeme existuje iba jedna moznost
            TAsymmetricCipher cipher = priKey.CreateCipher();

            // SignedInfo must be complete here, because anything added to it after hashing would
            // make Verify fail.
            THash hash = computeHash();
            // The SignedInfo hash is signed, not the data digest itself. The data is covered
            // through the DigestValue inside SignedInfo.
            byte[] signature = cipher.Sign(hash.Hash, "SHA1", priKey);

            //konecne pridam samotny podpis
            XmlHelper.AddElementNS(xml, dsigNS, "SignatureValue", Convert.ToBase64String(signature));

            //hura, podpis vytvoreny

            //no a podpisovatel potrebuje vediet co podpisal. Musi pridat KeyInfo
            //s menom svojho kluca
            XmlElement keyInfoElement = XmlHelper.AddElementNS(xml, dsigNS, "KeyInfo", null);
            // KeyName holds the private key's ID, which KeyID returns for matching a public key.
            XmlHelper.AddElementNS(xml, keyInfoElement, dsigNS, "KeyName", priKey.KeyID);

        }

        public string KeyID
        {
            get
            {
                // Throws when the document has no KeyName, because SelectSingleNode then returns
                // null.
                return xml.SelectSingleNode("/dsig:Signature/dsig:KeyInfo/dsig:KeyName", nsmgr).InnerText;
            }
        }

        public THash Digest
        {
            get
            {
                string hashAlg = xml.SelectSingleNode("/dsig:Signature/dsig:SignedInfo/dsig:Reference/dsig:DigestMethod/@Algorithm", nsmgr).Value;
                byte[] hashSIG = Convert.FromBase64String(xml.SelectSingleNode("/dsig:Signature/dsig:SignedInfo/dsig:Reference/dsig:DigestValue", nsmgr).InnerText);

                // FromUri throws for any URI other than SHA-1 or SHA-256.
                return new THash(hashSIG, THashAlgorithm.FromUri(hashAlg));
            }
        }

        /// <summary>
        /// Vrati XML reprezentaciu podpisu
        /// </summary>
        /// <returns>XML reprezentacia podpisu</returns>
        public XmlDocument GetXml()
        {
            return xml;
        }

        /// <summary>
        /// Overi, ci bol podpis vytvoreny zo zadaneho verejneho kluca
        /// </summary>
        /// <param name="pubKey">verejny kluc pre preverenie podpisu</param>
        /// <returns>true, ak sa podpis overi, false inak</returns>
        public bool Verify(TPublicKey pubKey)
        {
            // Recomputed from the current XML rather than stored, so any edit to SignedInfo
            // changes the hash that is checked.
            THash hash = computeHash();
            byte[] signature = Convert.FromBase64String(xml.SelectSingleNode("/dsig:Signature/dsig:SignatureValue", nsmgr).InnerText);

            TAsymmetricCipher cipher = pubKey.CreateCipher();

            return cipher.Verify(signature, hash.Hash, "SHA1", pubKey);
        }

        public bool Verify(THash hash, TPublicKey publicKey)
        {
            // The digest comparison runs first and short-circuits, so the public-key check runs
            // only when the digests match.
            return Digest.Compare(hash) && Verify(publicKey);
        }
    }
}
