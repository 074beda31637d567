/*
 * Enumerations for port role, port type, side and switch identity.
 */
namespace TelvoVia
{
    namespace Network
    {

        public enum PortRole
        {
            unknown,
            network,
            server,
            mgmt,
            diag
        }

        public enum PortType
        {
            unknown,
            physical,
            aggregation,
            /// <summary>
            /// The trailing underscore is needed because virtual is a C# keyword.
            /// </summary>
            virtual_
        }

        public enum Side
        {
            left,
            right
        }

        public enum SwitchId
        {
            /// <summary>
            /// No member is 0, so default(SwitchId) has no name.
            /// </summary>
            A = 1,
            B = 2
        }

    }
}
