using System;
using System.Xml;

namespace TelvoVia.compute
{
    /// <summary>
    /// One blade record taken from an XML element's attributes. Fields are public and unchecked,
    /// and a failed parse can leave them partly filled.
    /// </summary>
    public class Blade
    {
        // Blade admin power state
        public  AdminPowerState			adminPower;

        // Blade administration state
        public  AdminState				adminState;

        // Service profile assigned to blade.
        public  string				    assignedToDn;

        // Association to UUID
        public  Association				association;

        // Availability state of the component.
        public  Availability				availability;

        // Amount of available memory in blade.
        public  uint				    availableMemory;

        // Chassis ID
        public  uint				    chassisId;

        public  CheckPoint				checkPoint;

        // Connectivity status of path between two switches wherein the two ports belong to switches
        public  TelvoVia.equipment.ConnectionStatus				connPath;

        // Connectivity status
        public  TelvoVia.equipment.ConnectionStatus				connStatus;

        // Blade description.
        public  string				    descr;

        public  Discovery				discovery;

        // A complex, unique name that the TelvoVia Manager builds from other, consecutive, easily recognizable names, in a stepwise fashion, from the top of the management hierarchy to the lower levels of the hierarchy.
        public  string				    dn;

        // fault aggregation
        public  ulong				    fltAggr;

        // FSM description string, set to the value of FsmStageDescr If the current status is not a simple transition
        public  string				    fsmDescr;

        // FSM flags to indicate if a retry is capable
        public  string				    fsmFlags;

        public  BladeFsmStatus				fsmPrev;

        // FSM completion progress percentage
        public  uint				    fsmProgr;

        public  TelvoVia.condition.ErrCode				fsmRmtInvErrCode;

        // FSM remote invoke error description. Remote Invocation Result error description
        public  string				    fsmRmtInvErrDescr;

        // FSM remote invocation result state.
        public  string				    fsmRmtInvRslt;

        // FSM completion description.
        public  string				    fsmStageDescr;

        // FSM status last update timestamp
        public  string				    fsmStamp;

        public  BladeFsmStatus				fsmStatus;

        // FSM retry counter, increments by one for every attempt
        public  uint				    fsmTry;

        // Internal ID for the equipment blade.
        public  uint				    intId;

        public  Lifecycle				lc;

        // Blade life cycle state change date and time.
        public  DateTime				lcTs;

        public  TelvoVia.Network.SwitchId				managingInst;

        // Blade model.
        public  string				    model;

        // Blade name.
        public  string				    name;

        // Number of adaptors plugged on blade.
        public  ushort				    numOfAdaptors;

        // Number of CPU cores on blade.
        public  ushort				    numOfCores;

        // Number of CPU cores enabled on blade.
        public  ushort				    numOfCoresEnabled;

        // Number of CPUs on blade.
        public  ushort				    numOfCpus;

        // Number of ethernet interfaces detected by host.
        public  ushort				    numOfEthHostIfs;

        // Number of fibre channel interfaces detected by host.
        public  ushort				    numOfFcHostIfs;

        // Number of CPU threads on blade.
        public  ushort				    numOfThreads;

        public  TelvoVia.equipment.Operability				operability;

        public  TelvoVia.equipment.PowerOperState				operPower;

        // Operational qualification state of the component.
        public  string				    operQualifier;

        // Blade operational state.
        public  TelvoVia.ls.OperState				operState;

        // Uuid.
        public  string				    originalUuid;

        // Presence of blade in slot.
        public  TelvoVia.equipment.SlotStatus				presence;

        // Blade revision.
        public  string				    revision;

        // Blade serial.
        public  string				    serial;

        // Slot ID
        public  uint				    slotId;

        // Amount of memory in blade.
        public  uint				    totalMemory;

        // Uuid.
        public  string				    uuid;

        // Blade vendor.
        public  string				    vendor;

        public Blade()
        {
        }

        /// <summary>
        /// The constructor ignores the bool that parse returns, so a malformed node still yields a
        /// Blade, some fields set and the rest at defaults; call parse directly to find out whether
        /// it worked.
        /// </summary>
        public Blade(XmlNode node)
            :this()
        {
            this.parse(node);
        }

        /// <summary>
        /// Returns false on the first missing attribute or bad number. Fields assigned before that
        /// point keep their new values and the fields after it keep their old ones, so a false
        /// result leaves a mix.
        /// </summary>
        public bool parse(XmlNode node)
        {
            // Every attribute listed below is required: a missing one makes Attributes[name] null,
            // the InnerText access throws, and the catch turns that into false.
            try
            {
                adminPower = EnumConvert.to_computeAdminPowerState(node.Attributes["adminPower"].InnerText);
                adminState = EnumConvert.to_computeAdminState(node.Attributes["adminState"].InnerText);
                assignedToDn = node.Attributes["assignedToDn"].InnerText;
                association = EnumConvert.to_computeAssociation(node.Attributes["association"].InnerText);
                availability = EnumConvert.to_computeAvailability(node.Attributes["availability"].InnerText);
                // Convert.ToUInt32 throws on empty, negative or non-numeric text and on values
                // above 4294967295; any of these ends the parse with false.
                availableMemory = Convert.ToUInt32(node.Attributes["availableMemory"].InnerText);
                chassisId = Convert.ToUInt32(node.Attributes["chassisId"].InnerText);
                checkPoint = EnumConvert.to_computeCheckPoint(node.Attributes["checkPoint"].InnerText);
                connPath = EnumConvert.to_equipmentConnectionStatus(node.Attributes["connPath"].InnerText);
                connStatus = EnumConvert.to_equipmentConnectionStatus(node.Attributes["connStatus"].InnerText);
                descr = node.Attributes["descr"].InnerText;
                discovery = EnumConvert.to_computeDiscovery(node.Attributes["discovery"].InnerText);
                dn = node.Attributes["dn"].InnerText;
                // fltAggr is read as UInt64 because the value can be larger than UInt32 allows.
                fltAggr = Convert.ToUInt64(node.Attributes["fltAggr"].InnerText);
                fsmDescr = node.Attributes["fsmDescr"].InnerText;
                fsmFlags = node.Attributes["fsmFlags"].InnerText;
                fsmPrev = EnumConvert.to_computeBladeFsmStatus(node.Attributes["fsmPrev"].InnerText);
                fsmProgr = Convert.ToUInt32(node.Attributes["fsmProgr"].InnerText);
                fsmRmtInvErrCode = EnumConvert.to_conditionErrCode(node.Attributes["fsmRmtInvErrCode"].InnerText);
                fsmRmtInvErrDescr = node.Attributes["fsmRmtInvErrDescr"].InnerText;
                fsmRmtInvRslt = node.Attributes["fsmRmtInvRslt"].InnerText;
                fsmStageDescr = node.Attributes["fsmStageDescr"].InnerText;
                fsmStamp = node.Attributes["fsmStamp"].InnerText;
                fsmStatus = EnumConvert.to_computeBladeFsmStatus(node.Attributes["fsmStatus"].InnerText);
                fsmTry = Convert.ToUInt32(node.Attributes["fsmTry"].InnerText);
                intId = Convert.ToUInt32(node.Attributes["intId"].InnerText);
                model = node.Attributes["model"].InnerText;
                name = node.Attributes["name"].InnerText;
                // UInt16 fields accept 0 to 65535 only; a count such as "70000" overflows, throws,
                // and the parse returns false.
                numOfAdaptors = Convert.ToUInt16(node.Attributes["numOfAdaptors"].InnerText);
                numOfCores = Convert.ToUInt16(node.Attributes["numOfCores"].InnerText);
                numOfCoresEnabled = Convert.ToUInt16(node.Attributes["numOfCoresEnabled"].InnerText);
                numOfCpus = Convert.ToUInt16(node.Attributes["numOfCpus"].InnerText);
                numOfEthHostIfs = Convert.ToUInt16(node.Attributes["numOfEthHostIfs"].InnerText);
                numOfFcHostIfs = Convert.ToUInt16(node.Attributes["numOfFcHostIfs"].InnerText);
                numOfThreads = Convert.ToUInt16(node.Attributes["numOfThreads"].InnerText);
                operPower = EnumConvert.to_equipmentPowerOperState(node.Attributes["operPower"].InnerText);
                operQualifier = node.Attributes["operQualifier"].InnerText;
                originalUuid = node.Attributes["originalUuid"].InnerText;
                revision = node.Attributes["revision"].InnerText;
                serial = node.Attributes["serial"].InnerText;
                slotId = Convert.ToUInt32(node.Attributes["slotId"].InnerText);
                totalMemory = Convert.ToUInt32(node.Attributes["totalMemory"].InnerText);
                uuid = node.Attributes["uuid"].InnerText;
                vendor = node.Attributes["vendor"].InnerText;

                // These six are assigned last, so a failure earlier in the list leaves lc, lcTs,
                // managingInst, operState, operability and presence unchanged.
                lc = EnumConvert.to_computeLifecycle(node.Attributes["lc"].InnerText);
                lcTs = EnumConvert.ToDateTime(node.Attributes["lcTs"].InnerText);
                // Uses the shared converter, so any managingInst other than exactly "A" or "B"
                // becomes SwitchId.A without failing.
                managingInst = EnumConvert.to_NetworkSwitchId(node.Attributes["managingInst"].InnerText);
                operState = EnumConvert.to_lsOperState(node.Attributes["operState"].InnerText);
                operability = EnumConvert.to_equipmentOperability(node.Attributes["operability"].InnerText);
                presence = EnumConvert.to_equipmentSlotStatus(node.Attributes["presence"].InnerText);
                

                return true;
            }
            catch
            {
                // The bare catch also swallows errors thrown by the converters and parsers called
                // above, so the cause of the failure is lost.
                return false;
            }
        }
    }
}
