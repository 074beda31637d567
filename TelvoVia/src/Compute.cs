                     
/*
 * Enumerations for compute power actions, administrative state, association and availability.
 */
namespace TelvoVia
{
    namespace compute
    {
        public enum AdminPowerState
        {
            cycle_wait = 3,
            hard_reset_immediate = 4,
            /// <summary>
            /// Implicit values follow the previous member: hard_reset_wait is 5, and
            /// bmc_reset_immediate and bmc_reset_wait below are 13 and 14.
            /// </summary>
            hard_reset_wait,
            cmos_reset_immediate = 12,
            bmc_reset_immediate,
            bmc_reset_wait,
            policy = 30
        }

        public enum AdminState
        {
            in_service = 1,
            /// <summary>
            /// out_of_service is 2; no member is 0, so a default AdminState has no name.
            /// </summary>
            out_of_service,
        }

        public enum Association
        {
            none,
            establishing,
            associated,
            removing,
            failed
        }

        public enum Availability
        {
            unavailable,
            available
        }
    }
}
