/*
 * Builds one chassis record from the text attributes of an XML element. The XmlNode constructor
 * calls parse, which reads each attribute named after a field and converts it: Convert for
 * numbers, EnumConvert for enum-like values, timestamps and the versionHolder flag, and plain
 * InnerText for strings. Parsing stops at the first exception and returns false. Fields read
 * before that point keep their new values, and the remaining fields keep their defaults.
 */
using System;
using System.Xml;

namespace TelvoVia.equipment {

    public class Chassis
    {
        public ChassisAdminState adminState;
        public ConfigState configState;
        public string connPath;
        public ConnectionStatus connStatus;
        public string dn;
        public string fabricEpDn;
        public ulong fltAggr;
        public string fsmDescr;
        public FsmStatus fsmPrev;
        public ushort fsmProgr;
        public TelvoVia.condition.ErrCode fsmRmtInvErrCode;
        public string fsmRmtInvErrDescr;
        public string fsmRmtInvRslt;
        public string fsmStageDescr;
        public DateTime fsmStamp;
        public FsmStatus fsmStatus;
        public uint id;
        public DateTime lcTs;
        public TelvoVia.license.State licState;
        public TelvoVia.Network.SwitchId managingInst;
        public string model;
        public Operability operability;
        public string operQualifier;
        public Operability operState;
        public PowerOperState power;
        public Presence presence;
        public string revision;
        public string serial;
        public SensorThresholdStatus thermal;
        public string vendor;
        public bool versionHolder;

        public Chassis()
        {
        }

        /// <summary>
        /// The result of parse is discarded here. A caller that needs to detect a bad node should
        /// use the empty constructor and check what parse returns.
        /// </summary>
        public Chassis(XmlNode node)
            : this()
        {

            parse(node);
        }

        /// <summary>
        /// Each attribute is required: a missing one yields a null from the indexer and a
        /// NullReferenceException on InnerText. A node whose Attributes collection is null fails
        /// the same way on the first line.
        /// </summary>
        public bool parse(XmlNode node)
        {

            try
            {

                adminState = EnumConvert.to_equipmentChassisAdminState(node.Attributes["adminState"].InnerText);
                configState = EnumConvert.to_ChassisConfigState(node.Attributes["configState"].InnerText);
                connPath = node.Attributes["connPath"].InnerText;
                connStatus = EnumConvert.to_equipmentConnectionStatus(node.Attributes["connStatus"].InnerText);
                dn = node.Attributes["dn"].InnerText;
                fabricEpDn = node.Attributes["fabricEpDn"].InnerText;
                fltAggr = Convert.ToUInt64(node.Attributes["fltAggr"].InnerText);
                fsmDescr = node.Attributes["fsmDescr"].InnerText;
                // fsmPrev and fsmStatus use the same converter, so both hold FsmStatus values.
                fsmPrev = EnumConvert.to_ChassisFsmStatus(node.Attributes["fsmPrev"].InnerText);
                fsmProgr = Convert.ToUInt16(node.Attributes["fsmProgr"].InnerText);
                fsmRmtInvErrCode = EnumConvert.to_conditionErrCode(node.Attributes["fsmRmtInvErrCode"].InnerText);
                fsmRmtInvErrDescr = node.Attributes["fsmRmtInvErrDescr"].InnerText;
                fsmRmtInvRslt = node.Attributes["fsmRmtInvRslt"].InnerText;
                fsmStageDescr = node.Attributes["fsmStageDescr"].InnerText;
                fsmStamp = EnumConvert.ToDateTime(node.Attributes["fsmStamp"].InnerText);
                fsmStatus = EnumConvert.to_ChassisFsmStatus(node.Attributes["fsmStatus"].InnerText);
                // Here id is parsed with ToUInt32, so the full uint range is accepted;
                // "4294967296" or "-1" would throw and make parse return false.
                id = Convert.ToUInt32(node.Attributes["id"].InnerText);
                // lcTs and fsmStamp both go through EnumConvert.ToDateTime, so any date format
                // rules live in that helper.
                lcTs = EnumConvert.ToDateTime(node.Attributes["lcTs"].InnerText);
                licState = EnumConvert.to_licenseState(node.Attributes["licState"].InnerText);
                managingInst = EnumConvert.to_NetworkSwitchId(node.Attributes["managingInst"].InnerText);
                model = node.Attributes["model"].InnerText;
                operQualifier = node.Attributes["operQualifier"].InnerText;
                operState = EnumConvert.to_equipmentOperability(node.Attributes["operState"].InnerText);
                operability = EnumConvert.to_equipmentOperability(node.Attributes["operability"].InnerText);
                power = EnumConvert.to_equipmentChassisPowerOperState(node.Attributes["power"].InnerText);
                presence = EnumConvert.to_equipmentPresence(node.Attributes["presence"].InnerText);
                revision = node.Attributes["revision"].InnerText;
                serial = node.Attributes["serial"].InnerText;
                thermal = EnumConvert.to_equipmentSensorThresholdStatus(node.Attributes["thermal"].InnerText);
                vendor = node.Attributes["vendor"].InnerText;
                // versionHolder is converted by EnumConvert.toBoolean rather than bool.Parse, so
                // the accepted spellings of true and false are set by that helper.
                versionHolder = EnumConvert.toBoolean(node.Attributes["versionHolder"].InnerText);
                return true;
            }
            catch
            {

                return false;
            }
        }
    }
}
