/*
 * Builds one server record from the text attributes of an XML element. Most fields are names
 * copied straight from InnerText, many of them paired as a configured name and an oper-prefixed
 * counterpart. A few are enum-like values converted by EnumConvert helpers, and two are numbers
 * converted with Convert. The XmlNode constructor runs parse, which returns false at the first
 * exception. Fields set before that exception keep their values, and later fields stay null or
 * default.
 */
using System;
using System.Xml;

namespace TelvoVia.ls
{
    public class Server
    {
        public string agentPolicyName;
        public Assignment assignState;
        public AssocState assocState;
        public string biosProfileName;
        public string bootPolicyName;
        public string configQualifier;
        public ConfigState configState;
        public string descr;
        public string dn;
        public string dynamicConPolicyName;
        public ulong fltAggr;
        public string hostFwPolicyName;
        public string identPoolName;
        public uint intId;
        public string localDiskPolicyName;
        public string mgmtAccessPolicyName;
        public string mgmtFwPolicyName;
        public string name;
        public string operBiosProfileName;
        public string operBootPolicyName;
        public string operDynamicConPolicyName;
        public string operHostFwPolicyName;
        public string operIdentPoolName;
        public string operLocalDiskPolicyName;
        public string operMgmtAccessPolicyName;
        public string operMgmtFwPolicyName;
        public string operScrubPolicyName;
        public string operSolPolicyName;
        public string operSrcTemplName;
        public OperState operState;
        public string operStatsPolicyName;
        public string operVconProfileName;
        public Owner owner;
        public string pnDn;
        public string scrubPolicyName;
        public string solPolicyName;
        public string srcTemplName;
        public string statsPolicyName;
        /// <summary>
        /// Because the enclosing namespace is searched before the imported System namespace, Type
        /// here resolves to a type in TelvoVia.ls when one exists.
        /// </summary>
        public Type type;
        public string uuid;
        public string uuidSuffix;
        public string vconProfileName;

        public Server()
        {
        }

        /// <summary>
        /// The empty constructor runs first, then parse. Its bool result is ignored, so a node with
        /// a missing attribute still produces an object, with only its leading fields set.
        /// </summary>
        public Server(XmlNode node)
            : this()
        {

            parse(node);
        }

        /// <summary>
        /// Each attribute is looked up by exact name; XmlAttributeCollection lookups are
        /// case-sensitive, so "Dn" would not match "dn" and would end the parse.
        /// </summary>
        public bool parse(XmlNode node)
        {

            try
            {

                // String fields take InnerText unchanged; an attribute that is present but empty
                // yields an empty string, not a failure.
                agentPolicyName = node.Attributes["agentPolicyName"].InnerText;
                assignState = EnumConvert.to_lsAssignment(node.Attributes["assignState"].InnerText);
                assocState = EnumConvert.to_lsAssocState(node.Attributes["assocState"].InnerText);
                biosProfileName = node.Attributes["biosProfileName"].InnerText;
                bootPolicyName = node.Attributes["bootPolicyName"].InnerText;
                configQualifier = node.Attributes["configQualifier"].InnerText;
                configState = EnumConvert.to_lsConfigState(node.Attributes["configState"].InnerText);
                descr = node.Attributes["descr"].InnerText;
                dn = node.Attributes["dn"].InnerText;
                dynamicConPolicyName = node.Attributes["dynamicConPolicyName"].InnerText;
                // fltAggr accepts the full 64-bit unsigned range; empty or negative text throws
                // and stops the parse here.
                fltAggr = Convert.ToUInt64(node.Attributes["fltAggr"].InnerText);
                hostFwPolicyName = node.Attributes["hostFwPolicyName"].InnerText;
                identPoolName = node.Attributes["identPoolName"].InnerText;
                // intId is the only 32-bit number read; empty, negative or non-digit text such as
                // "x" throws FormatException or OverflowException.
                intId = Convert.ToUInt32(node.Attributes["intId"].InnerText);
                localDiskPolicyName = node.Attributes["localDiskPolicyName"].InnerText;
                mgmtAccessPolicyName = node.Attributes["mgmtAccessPolicyName"].InnerText;
                mgmtFwPolicyName = node.Attributes["mgmtFwPolicyName"].InnerText;
                name = node.Attributes["name"].InnerText;
                operBiosProfileName = node.Attributes["operBiosProfileName"].InnerText;
                operBootPolicyName = node.Attributes["operBootPolicyName"].InnerText;
                operDynamicConPolicyName = node.Attributes["operDynamicConPolicyName"].InnerText;
                operHostFwPolicyName = node.Attributes["operHostFwPolicyName"].InnerText;
                operIdentPoolName = node.Attributes["operIdentPoolName"].InnerText;
                operLocalDiskPolicyName = node.Attributes["operLocalDiskPolicyName"].InnerText;
                operMgmtAccessPolicyName = node.Attributes["operMgmtAccessPolicyName"].InnerText;
                operMgmtFwPolicyName = node.Attributes["operMgmtFwPolicyName"].InnerText;
                operScrubPolicyName = node.Attributes["operScrubPolicyName"].InnerText;
                operSolPolicyName = node.Attributes["operSolPolicyName"].InnerText;
                operSrcTemplName = node.Attributes["operSrcTemplName"].InnerText;
                operState = EnumConvert.to_lsOperState(node.Attributes["operState"].InnerText);
                operStatsPolicyName = node.Attributes["operStatsPolicyName"].InnerText;
                operVconProfileName = node.Attributes["operVconProfileName"].InnerText;
                owner = EnumConvert.to_lsOwner(node.Attributes["owner"].InnerText);
                pnDn = node.Attributes["pnDn"].InnerText;
                scrubPolicyName = node.Attributes["scrubPolicyName"].InnerText;
                solPolicyName = node.Attributes["solPolicyName"].InnerText;
                srcTemplName = node.Attributes["srcTemplName"].InnerText;
                statsPolicyName = node.Attributes["statsPolicyName"].InnerText;
                // type is parsed late in the sequence, so a failure in any earlier attribute
                // leaves it at its default.
                type = EnumConvert.to_lsType(node.Attributes["type"].InnerText);
                uuid = node.Attributes["uuid"].InnerText;
                uuidSuffix = node.Attributes["uuidSuffix"].InnerText;
                vconProfileName = node.Attributes["vconProfileName"].InnerText;
                // Reached only after all attributes above converted, so true means every field now
                // reflects the node.
                return true;
            }
            catch
            {

                return false;
            }
        }
    }
}
