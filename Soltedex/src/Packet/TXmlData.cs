/*
 * Holds an XML payload, marshalled as the type byte followed by the saved document with no length
 * prefix. Parsing loads the rest of the base stream, so this payload has to be the last item in
 * its stream.
 */
using System.Xml;
using System.IO;

namespace Soltedex.Packet
{
    public class TXmlData : TData
    {
        private XmlDocument data;

        public TXmlData(BinaryReader br)
        {
            data = new XmlDocument();
            data.PreserveWhitespace = true;
            data.XmlResolver = null;
            data.Load(br.BaseStream);
        }
        public override void Marshal(BinaryWriter bw)
        {
            bw.Write((byte)DataTypes.XmlData);
            data.Save(bw.BaseStream);
            bw.BaseStream.Flush();
           
        }
        public TXmlData(XmlDocument data)
        {
            this.data = data;
            this.data.PreserveWhitespace = true;
        }
        public XmlDocument Data
        {
            get { return data; }
        }
    }
}
