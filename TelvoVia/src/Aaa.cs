using System;

namespace TelvoVia
{
    namespace aaa
    {
        /// <summary>
        /// The types of operations a user is entitled to perform.
        /// </summary>
        [Flags]
        public enum Access : ulong
        {
            /// <summary>
            /// admin right
            /// </summary>
            admin = 0x00000002,
            /// <summary>
            /// aaa right
            /// </summary>
            aaa = 0x00000010,
            /// <summary>
            /// ext_lan_config right
            /// </summary>
            ext_lan_config = 0x00000200,
            /// <summary>
            /// ext_lan_policy right
            /// </summary>
            ext_lan_policy = 0x00000400,
            /// <summary>
            /// ext_lan_qos right
            /// </summary>
            ext_lan_qos = 0x00001000,
            /// <summary>
            /// ext_lan_security right
            /// </summary>
            ext_lan_security = 0x00000800,
            /// <summary>
            /// ext_san_config right
            /// </summary>
            ext_san_config = 0x00002000,
            /// <summary>
            /// ext_san_policy right
            /// </summary>
            ext_san_policy = 0x00004000,
            /// <summary>
            /// ext_san_qos right
            /// </summary>
            ext_san_qos = 0x00010000,
            /// <summary>
            /// ext_san_security right
            /// </summary>
            ext_san_security = 0x00008000,
            /// <summary>
            /// fault right
            /// </summary>
            fault = 0x00000008,
            /// <summary>
            /// ls_config right
            /// </summary>
            ls_config = 0x00200000,
            /// <summary>
            /// ls_config_policy right
            /// </summary>
            ls_config_policy = 0x08000000,
            /// <summary>
            /// ls_ext_access right
            /// </summary>
            ls_ext_access = 0x200000000,
            /// <summary>
            /// ls_network right
            /// </summary>
            ls_network = 0x00800000,
            /// <summary>
            /// ls_network_policy right
            /// </summary>
            ls_network_policy = 0x20000000,
            /// <summary>
            /// ls_qos right
            /// </summary>
            ls_qos = 0x04000000,
            /// <summary>
            /// ls_qos_policy right
            /// </summary>
            ls_qos_policy = 0x100000000,
            /// <summary>
            /// ls_security right
            /// </summary>
            ls_security = 0x01000000,
            /// <summary>
            /// ls_security_policy right
            /// </summary>
            ls_security_policy = 0x40000000,
            /// <summary>
            /// ls_server right
            /// </summary>
            ls_server = 0x02000000,
            /// <summary>
            /// ls_server_policy right
            /// </summary>
            ls_server_policy = 0x80000000,
            /// <summary>
            /// ls_storage right
            /// </summary>
            ls_storage = 0x00400000,
            /// <summary>
            /// ls_storage_policy right
            /// </summary>
            ls_storage_policy = 0x10000000,
            /// <summary>
            /// operations right
            /// </summary>
            operations = 0x00000004,
            /// <summary>
            /// pn_equipment right
            /// </summary>
            pn_equipment = 0x00020000,
            /// <summary>
            /// pn_maintenance right
            /// </summary>
            pn_maintenance = 0x00100000,
            /// <summary>
            /// pn_policy right
            /// </summary>
            pn_policy = 0x00040000,
            /// <summary>
            /// pn_security right
            /// </summary>
            pn_security = 0x00080000,
            /// <summary>
            /// pod_config right
            /// </summary>
            pod_config = 0x00000020,
            /// <summary>
            /// pod_policy right
            /// </summary>
            pod_policy = 0x00000040,
            /// <summary>
            /// pod_qos right
            /// </summary>
            pod_qos = 0x00000100,
            /// <summary>
            /// pod_security right
            /// </summary>
            pod_security = 0x00000080,
            /// <summary>
            /// read_only right
            /// </summary>
            read_only = 0x00000001
        }

        /// <summary>
        /// Result of a logout. The logout path sets it from the reply, and the background refresh
        /// sets failure when it gives up on the session.
        /// </summary>
        public enum outStatus
        {
            success,
            failure
        }

        /// <summary>
        /// Login request and reply. The in fields hold what was sent, the out fields what the
        /// reply's root element carried. Every out field is read from an attribute of that element,
        /// so each one must be present in a successful reply.
        /// </summary>
        public class Login
        {
            /// <summary>
            /// Holds the clear-text password that was sent, because the caller gets this object
            /// back.
            /// </summary>
            public string inName;
            public string inPassword;
            public comm.Channel outChannel;
            /// <summary>
            /// Session cookie. It is sent on every later request and replaced on each refresh.
            /// </summary>
            public string outCookie;
            public string outDomains;
            public comm.Channel outEvtChannel;
            public string outPriv;
            /// <summary>
            /// Seconds the session stays valid without a refresh. The background refresh renews it
            /// once half this time has passed.
            /// </summary>
            public uint outRefreshPeriod;
            public string outSessionId;
            public string outVersion;
        }

    }
}
