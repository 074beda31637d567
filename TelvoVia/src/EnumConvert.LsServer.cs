/*
 * Converts hyphenated state strings into members of the ls OperState, Owner and Type enums by
 * mapping each known string to the member whose name uses underscores for hyphens. Each method is
 * independent and stateless, and none of them throws. Any unrecognised string, including null,
 * maps to a fixed default member instead.
 */
using System;

namespace TelvoVia
{
    static partial class EnumConvert
    {
        /// <summary>
        /// Matching is exact and case-sensitive, so "Power-Off" or " ok" are not recognised; for
        /// example, "power-off" becomes power_off and "diagnostics-failed" becomes
        /// diagnostics_failed.
        /// </summary>
        public static ls.OperState to_lsOperState(string st)
        {
            switch (st)
            {
                case "indeterminate":
                    return ls.OperState.indeterminate;
                case "unassociated":
                    return ls.OperState.unassociated;
                case "ok":
                    return ls.OperState.ok;
                case "discovery":
                    return ls.OperState.discovery;
                case "config":
                    return ls.OperState.config;
                case "unconfig":
                    return ls.OperState.unconfig;
                case "power-off":
                    return ls.OperState.power_off;
                case "restart":
                    return ls.OperState.restart;
                case "maintenance":
                    return ls.OperState.maintenance;
                case "test":
                    return ls.OperState.test;
                case "compute-mismatch":
                    return ls.OperState.compute_mismatch;
                case "compute-failed":
                    return ls.OperState.compute_failed;
                case "degraded":
                    return ls.OperState.degraded;
                case "discovery-failed":
                    return ls.OperState.discovery_failed;
                // This case accepts only "config-failure", unlike neighbouring cases that end in
                // "-failed"; an input of "config-failed" matches nothing here and falls through to
                // the default.
                case "config-failure":
                    return ls.OperState.config_failure;
                case "unconfig-failed":
                    return ls.OperState.unconfig_failed;
                case "test-failed":
                    return ls.OperState.test_failed;
                case "maintenance-failed":
                    return ls.OperState.maintenance_failed;
                case "removed":
                    return ls.OperState.removed;
                case "disabled":
                    return ls.OperState.disabled;
                case "inaccessible":
                    return ls.OperState.inaccessible;
                case "thermal-problem":
                    return ls.OperState.thermal_problem;
                case "power-problem":
                    return ls.OperState.power_problem;
                case "voltage-problem":
                    return ls.OperState.voltage_problem;
                case "inoperable":
                    return ls.OperState.inoperable;
                case "decomissioning":
                    return ls.OperState.decomissioning;
                case "bios-restore":
                    return ls.OperState.bios_restore;
                case "cmos-reset":
                    return ls.OperState.cmos_reset;
                case "diagnostics":
                    return ls.OperState.diagnostics;
                case "diagnostics-failed":
                    return ls.OperState.diagnostics_failed;
                // Unknown, differently cased or null input returns indeterminate, the same result
                // as an explicit "indeterminate", so callers cannot tell an unmatched string from
                // a real indeterminate state.
                default:
                    return ls.OperState.indeterminate;
            }
        }
        /// <summary>
        /// Maps the four known owner strings exactly; for example, "physical-inherit" becomes
        /// physical_inherit.
        /// </summary>
        public static ls.Owner to_lsOwner(string st)
        {
            switch (st)
            {
                case "management":
                    return ls.Owner.management;
                case "physical-inherit":
                    return ls.Owner.physical_inherit;
                case "physical-default-config":
                    return ls.Owner.physical_default_config;
                case "tier":
                    return ls.Owner.tier;
                // The fallback is management, which matches the result for the literal
                // "management", so bad or null input is indistinguishable from it.
                default:
                    return ls.Owner.management;
            }
        }
        /// <summary>
        /// Maps the three known type strings; for example, "updating-template" becomes
        /// updating_template.
        /// </summary>
        public static ls.Type to_lsType(string st)
        {
            switch (st)
            {
                case "instance":
                    return ls.Type.instance;
                case "initial-template":
                    return ls.Type.initial_template;
                case "updating-template":
                    return ls.Type.updating_template;
                // Anything else, including null, is treated as instance, the same result as the
                // literal "instance".
                default:
                    return ls.Type.instance;
            }
        }
    }
}
