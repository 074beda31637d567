/*
 * Holds one Ethernet host interface record read from an XML element whose attributes carry the
 * values as text. The XmlNode constructor hands the node to parse, which looks up each attribute
 * by the field's own name and stores it in that field. Numbers go through Convert, enum-like
 * values through the EnumConvert helpers, and MAC text through a cast to MacAddr. parse signals
 * failure only through its bool result: any exception stops it where it happens, so fields read
 * before the failing attribute stay filled and later ones keep their defaults. The empty
 * constructor leaves all fields at their defaults for callers who fill them directly.
 */
using System;
using System.Xml;

namespace TelvoVia.adaptor {

    public class HostEthIf
    {
        public AdminState adminState;
        public TelvoVia.scalar.enum32 bootDev;
        public uint chassisId;
        public string dn;
        public string epDn;
        public ulong fltAggr;
        public string fsmDescr;
        public HostEthIfFsmStatus fsmPrev;
        public ushort fsmProgr;
        public TelvoVia.condition.ErrCode fsmRmtInvErrCode;
        public string fsmRmtInvErrDescr;
        public string fsmRmtInvRslt;
        public string fsmStageDescr;
        public DateTime fsmStamp;
        public HostEthIfFsmStatus fsmStatus;
        public ushort fsmTry;
        public uint id;
        public TelvoVia.Network.PortRole ifRole;
        public TelvoVia.Network.PortType ifType;
        public TelvoVia.fsm.Lifecycle lc;
        public LinkState linkState;
        public string locale;
        public MacAddr mac;
        public string model;
        public uint mtu;
        public string name;
        public TelvoVia.equipment.Operability operability;
        public TelvoVia.equipment.Operability operState;
        public ushort order;
        public MacAddr originalMac;
        public string pciAddr;
        public string peerDn;
        public uint peerPortId;
        public uint peerSlotId;
        public TelvoVia.equipment.SensorThresholdStatus perf;
        public uint portId;
        public TelvoVia.equipment.PowerState power;
        public TelvoVia.equipment.Presence presence;
        public Purpose purpose;
        public string revision;
        public string serial;
        public TelvoVia.Network.Side side;
        public uint slotId;
        public TelvoVia.Network.SwitchId switchId;
        public TelvoVia.equipment.SensorThresholdStatus thermal;
        public string transport;
        public string type;
        public string vendor;
        public string vnicDn;
        public TelvoVia.equipment.SensorThresholdStatus voltage;

        public HostEthIf()
        {
        }

        /// <summary>
        /// Runs the empty constructor first, then parse. The bool that parse returns is dropped
        /// here, so a caller that must know whether all attributes were read should use the empty
        /// constructor and call parse itself.
        /// </summary>
        public HostEthIf(XmlNode node)
            : this()
        {

            parse(node);      
        }

        /// <summary>
        /// Every attribute read below must exist: for a missing one the indexer returns null,
        /// reading InnerText throws, and the catch turns that into false. Because attributes are
        /// read top to bottom, this order decides which fields are already set when parsing stops
        /// early.
        /// </summary>
        public bool parse(XmlNode node) {

            try {

                adminState = EnumConvert.to_adaptorAdminState(node.Attributes["adminState"].InnerText);
                bootDev = EnumConvert.to_scalarenum32(node.Attributes["bootDev"].InnerText);
                // Convert.ToUInt32 throws on text such as "", "-1" or "abc", and that ends the
                // parse at this point.
                chassisId = Convert.ToUInt32(node.Attributes["chassisId"].InnerText);
                dn = node.Attributes["dn"].InnerText;
                epDn = node.Attributes["epDn"].InnerText;
                // fltAggr is read as a 64-bit unsigned value, so text up to 18446744073709551615
                // fits.
                fltAggr = Convert.ToUInt64(node.Attributes["fltAggr"].InnerText);
                fsmDescr = node.Attributes["fsmDescr"].InnerText;
                fsmPrev = EnumConvert.to_adaptorHostEthIfFsmStatus(node.Attributes["fsmPrev"].InnerText);
                fsmProgr = Convert.ToUInt16(node.Attributes["fsmProgr"].InnerText);
                fsmRmtInvErrCode = EnumConvert.to_conditionErrCode(node.Attributes["fsmRmtInvErrCode"].InnerText);
                fsmRmtInvErrDescr = node.Attributes["fsmRmtInvErrDescr"].InnerText;
                fsmRmtInvRslt = node.Attributes["fsmRmtInvRslt"].InnerText;
                fsmStageDescr = node.Attributes["fsmStageDescr"].InnerText;
                fsmStamp = EnumConvert.ToDateTime(node.Attributes["fsmStamp"].InnerText);
                fsmStatus = EnumConvert.to_adaptorHostEthIfFsmStatus(node.Attributes["fsmStatus"].InnerText);
                fsmTry = Convert.ToUInt16(node.Attributes["fsmTry"].InnerText);
                // id is parsed as a 16-bit number and then widened to uint, so text such as
                // "70000" overflows in ToUInt16 and parse returns false.
                id = Convert.ToUInt16(node.Attributes["id"].InnerText);
                ifRole = EnumConvert.to_NetworkPortRole(node.Attributes["ifRole"].InnerText);
                ifType = EnumConvert.to_NetworkPortType(node.Attributes["ifType"].InnerText);
                lc = EnumConvert.to_fsmLifecycle(node.Attributes["lc"].InnerText);
                linkState = EnumConvert.to_adaptorLinkState(node.Attributes["linkState"].InnerText);
                locale = node.Attributes["locale"].InnerText;
                // The cast relies on MacAddr's conversion operator from string; anything that
                // operator throws on badly formed text is caught below.
                mac = (MacAddr)node.Attributes["mac"].InnerText;
                model = node.Attributes["model"].InnerText;
                mtu = Convert.ToUInt32(node.Attributes["mtu"].InnerText);
                name = node.Attributes["name"].InnerText;
                // operState and operability go through the same converter, so both hold
                // Operability values.
                operState = EnumConvert.to_equipmentOperability(node.Attributes["operState"].InnerText);
                operability = EnumConvert.to_equipmentOperability(node.Attributes["operability"].InnerText);
                order = Convert.ToUInt16(node.Attributes["order"].InnerText);
                originalMac = (MacAddr)node.Attributes["originalMac"].InnerText;
                pciAddr = node.Attributes["pciAddr"].InnerText;
                peerDn = node.Attributes["peerDn"].InnerText;
                peerPortId = Convert.ToUInt32(node.Attributes["peerPortId"].InnerText);
                peerSlotId = Convert.ToUInt32(node.Attributes["peerSlotId"].InnerText);
                perf = EnumConvert.to_equipmentSensorThresholdStatus(node.Attributes["perf"].InnerText);
                portId = Convert.ToUInt32(node.Attributes["portId"].InnerText);
                power = EnumConvert.to_equipmentPowerState(node.Attributes["power"].InnerText);
                presence = EnumConvert.to_equipmentPresence(node.Attributes["presence"].InnerText);
                purpose = EnumConvert.to_adaptorPurpose(node.Attributes["purpose"].InnerText);
                revision = node.Attributes["revision"].InnerText;
                serial = node.Attributes["serial"].InnerText;
                side = EnumConvert.to_NetworkSide(node.Attributes["side"].InnerText);
                slotId = Convert.ToUInt32(node.Attributes["slotId"].InnerText);
                switchId = EnumConvert.to_NetworkSwitchId(node.Attributes["switchId"].InnerText);
                thermal = EnumConvert.to_equipmentSensorThresholdStatus(node.Attributes["thermal"].InnerText);
                transport = node.Attributes["transport"].InnerText;
                type = node.Attributes["type"].InnerText;
                vendor = node.Attributes["vendor"].InnerText;
                vnicDn = node.Attributes["vnicDn"].InnerText;
                voltage = EnumConvert.to_equipmentSensorThresholdStatus(node.Attributes["voltage"].InnerText);
                // This line is reached only when every attribute above has converted, so true
                // means the node filled the whole object.
                return true;
            } catch {

                return false;
            }
        }
    }
}
