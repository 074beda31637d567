/*
 * Builds one pool address record from an XML element's attributes. parse turns the assigned text
 * into a bool, the id text into a MacAddr through its constructor, and owner through EnumConvert.
 */
using System.Xml;
namespace TelvoVia.macpool
{
    public class Addr
    {
        public bool assigned;
        public string assignedToDn;
        public string dn;
        public MacAddr id;
        public TelvoVia.scalar.enum8 owner;

        public Addr()
        {
        }

        public Addr(XmlNode node)
            : this()
        {

            parse(node);
        }

        /// <summary>
        /// Returns false on the first missing or unconvertible attribute. Fields read earlier keep
        /// their values, for example assigned stays set if id fails.
        /// </summary>
        public bool parse(XmlNode node)
        {

            try
            {

                assigned = EnumConvert.toBoolean(node.Attributes["assigned"].InnerText);
                assignedToDn = node.Attributes["assignedToDn"].InnerText;
                dn = node.Attributes["dn"].InnerText;
                id = new MacAddr(node.Attributes["id"].InnerText);
                owner = EnumConvert.to_scalarenum8(node.Attributes["owner"].InnerText);
                return true;
            }
            catch
            {

                return false;
            }
        }
    }
}
