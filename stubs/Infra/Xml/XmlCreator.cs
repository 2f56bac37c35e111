// Stand-in for Infra.Xml.XmlCreator<T> (in-house Infra XML helper, not available): serialises an object with XmlSerializer into an XmlDocument.
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Infra.Xml
{
    public class XmlCreator<T>
    {
        /// <summary>The meaning of the original flag is unknown (the only caller passes false); it is ignored.</summary>
        public XmlCreator(bool opcja)
        {
        }

        public XmlDocument Create(T obiekt)
        {
            XmlDocument doc = new XmlDocument();
            using (MemoryStream strumien = new MemoryStream())
            {
                new XmlSerializer(typeof(T)).Serialize(strumien, obiekt);
                strumien.Position = 0;
                doc.Load(strumien);
            }
            return doc;
        }
    }
}
