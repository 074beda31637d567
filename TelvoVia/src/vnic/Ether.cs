/*
 * Builds one virtual Ethernet interface record from an XML element's attributes. The XmlNode
 * constructor calls parse, which copies name-like values as text, builds a MacAddr from the add
 * attribute, converts numbers with Convert and enum-like values with EnumConvert helpers. Many
 * values come in pairs, one plain and one with an oper prefix, each read from its own attribute.
 * The first exception ends parse with false, leaving earlier fields set and later ones at their
 * defaults.
 */
using System;
using System.Xml;

namespace TelvoVia.vnic
{
    public class Ether
    {
        public string adaptorProfileName;
        public MacAddr add;
        public TelvoVia.fabric.VConProviderId adminVcon;
        public TelvoVia.scalar.enum32 bootDev;
        public TelvoVia.ls.ConfigState configState;
        public string dn;
        public string equipmentDn;
        public ulong fltAggr;
        public string identPoolName;
        public Instantiation instType;
        public uint mtu;
        public string name;
        public string nwCtrlPolicyName;
        public string nwTemplName;
        public string operAdaptorProfileName;
        public string operIdentPoolName;
        public string operNwCtrlPolicyName;
        public string operNwTemplName;
        public ushort operOrder;
        public string operQosPolicyName;
        public uint operSpeed;
        public string operStatsPolicyName;
        public TelvoVia.fabric.VConProviderId operVcon;
        public ushort order;
        public Owner owner;
        public string pinToGroupName;
        public string qosPolicyName;
        public string statsPolicyName;
        public TelvoVia.Network.SwitchId switchId;
        public ConnectionType type;

        public Ether()
        {
        }

        /// <summary>
        /// The bool from parse is dropped; call parse on an empty instance to learn whether the
        /// node converted fully.
        /// </summary>
        public Ether(XmlNode node)
            : this()
        {

            parse(node);
        }

        public bool parse(XmlNode node)
        {

            try
            {

                adaptorProfileName = node.Attributes["adaptorProfileName"].InnerText;
                // Unlike a cast, this calls the MacAddr constructor; whatever it throws on
                // malformed text is caught below.
                add = new MacAddr(node.Attributes["add"].InnerText);
                adminVcon = EnumConvert.to_fabricVConProviderId(node.Attributes["adminVcon"].InnerText);
                bootDev = EnumConvert.to_scalarenum32(node.Attributes["bootDev"].InnerText);
                configState = EnumConvert.to_lsConfigState(node.Attributes["configState"].InnerText);
                dn = node.Attributes["dn"].InnerText;
                equipmentDn = node.Attributes["equipmentDn"].InnerText;
                fltAggr = Convert.ToUInt64(node.Attributes["fltAggr"].InnerText);
                identPoolName = node.Attributes["identPoolName"].InnerText;
                instType = EnumConvert.to_vnicInstantiation(node.Attributes["instType"].InnerText);
                // mtu is read as 32-bit unsigned; text such as "9000" gives 9000, while "" or "-1"
                // ends the parse.
                mtu = Convert.ToUInt32(node.Attributes["mtu"].InnerText);
                name = node.Attributes["name"].InnerText;
                nwCtrlPolicyName = node.Attributes["nwCtrlPolicyName"].InnerText;
                nwTemplName = node.Attributes["nwTemplName"].InnerText;
                operAdaptorProfileName = node.Attributes["operAdaptorProfileName"].InnerText;
                operIdentPoolName = node.Attributes["operIdentPoolName"].InnerText;
                operNwCtrlPolicyName = node.Attributes["operNwCtrlPolicyName"].InnerText;
                operNwTemplName = node.Attributes["operNwTemplName"].InnerText;
                // operOrder and order are 16-bit, so text above 65535, for example "65536",
                // overflows and parse returns false.
                operOrder = Convert.ToUInt16(node.Attributes["operOrder"].InnerText);
                operQosPolicyName = node.Attributes["operQosPolicyName"].InnerText;
                // operSpeed uses ToUInt32, so values up to 4294967295 are accepted.
                operSpeed = Convert.ToUInt32(node.Attributes["operSpeed"].InnerText);
                operStatsPolicyName = node.Attributes["operStatsPolicyName"].InnerText;
                // adminVcon and operVcon share one converter and hold the same VConProviderId
                // type.
                operVcon = EnumConvert.to_fabricVConProviderId(node.Attributes["operVcon"].InnerText);
                order = Convert.ToUInt16(node.Attributes["order"].InnerText);
                owner = EnumConvert.to_vnicOwner(node.Attributes["owner"].InnerText);
                pinToGroupName = node.Attributes["pinToGroupName"].InnerText;
                qosPolicyName = node.Attributes["qosPolicyName"].InnerText;
                statsPolicyName = node.Attributes["statsPolicyName"].InnerText;
                switchId = EnumConvert.to_NetworkSwitchId(node.Attributes["switchId"].InnerText);
                type = EnumConvert.to_vnicConnectionType(node.Attributes["type"].InnerText);
                return true;
            }
            catch
            {

                return false;
            }
        }
    }
}
