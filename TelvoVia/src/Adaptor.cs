/*
 * Enumerations for adaptor administrative state, host Ethernet interface FSM status, link state
 * and purpose; numbers outside the listed members have no name.
 */
namespace TelvoVia
{
    namespace adaptor
    {

        public enum AdminState
        {

            enabled,
            reset_connectivity_active = 44,
            reset_connectivity_passive = 45,
            reset_connectivity = 46
        }

        public enum HostEthIfFsmStatus : uint
        {
            nop = 0U,
            CircuitResetBegin = 505U,
            CircuitResetDisableA = 506U,
            /// <summary>
            /// Implicit numbering continues from 506, so CircuitResetEnableA is 507,
            /// CircuitResetDisableB is 508 and CircuitResetEnableB is 509.
            /// </summary>
            CircuitResetEnableA,
            CircuitResetDisableB,
            CircuitResetEnableB,
            CircuitResetFail = 515U,
            CircuitResetSuccess = 516U
        }       

        public enum LinkState
        {
            unknown,
            admin_down,
            down,
            error,
            up
        }

        public enum Purpose
        {
            unused,
            general,
            management,
            utility
        }

    }
}
