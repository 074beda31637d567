/*
 * Defines ls state vocabularies: assignment, association, configuration, operational and power
 * state, ownership, and instance versus template type. Several names repeat enums in other
 * namespaces with different members, so code that imports both must qualify them.
 */
using System;

namespace TelvoVia.ls {
    public enum Assignment {
        unassigned = 0,
        assigned = 1,
        failed = 2,
    }
    public enum AssocState {
        unassociated = 0,
        associating = 1,
        associated = 2,
        disassociating = 3,
        failed = 4,
    }
    /// <summary>
    /// Shares the name ConfigState with TelvoVia.equipment.ConfigState, which has different
    /// members.
    /// </summary>
    public enum ConfigState {
        not_applied = 0,
        applying = 1,
        failed_to_apply = 2,
        applied = 3,
    }
    /// <summary>
    /// Values fall in bands with gaps (0 to 1, 10 to 15, 20 to 21, 29 to 36, 40 to 41, 50, 60 to
    /// 63, 101, 201 to 204), so a number outside these casts to an unnamed value.
    /// </summary>
    public enum OperState {
        indeterminate = 0,
        unassociated = 1,
        ok = 10,
        discovery = 11,
        config = 12,
        unconfig = 13,
        power_off = 14,
        restart = 15,
        maintenance = 20,
        test = 21,
        compute_mismatch = 29,
        compute_failed = 30,
        degraded = 31,
        discovery_failed = 32,
        config_failure = 33,
        unconfig_failed = 34,
        test_failed = 35,
        maintenance_failed = 36,
        removed = 40,
        disabled = 41,
        inaccessible = 50,
        thermal_problem = 60,
        power_problem = 61,
        voltage_problem = 62,
        inoperable = 63,
        decomissioning = 101,
        bios_restore = 201,
        cmos_reset = 202,
        diagnostics = 203,
        diagnostics_failed = 204,
    }
    /// <summary>
    /// Values are single bits 1, 2, 4 and 8, but with no Flags attribute a combined 3 prints as
    /// "3". No member is 0, so default(Owner) is unnamed.
    /// </summary>
    public enum Owner {
        management = 1,
        physical_inherit = 2,
        physical_default_config = 4,
        tier = 8,
    }
    public enum PowerState {
        down = 0,
        up = 1,
        cycle_immediate = 2,
        cycle_wait = 3,
        hard_reset_immediate = 4,
        hard_reset_wait = 5,
        soft_shut_down = 6,
        cmos_reset_immediate = 12,
        bmc_reset_immediate = 13,
        bmc_reset_wait = 14,
    }
    /// <summary>
    /// Inside this namespace Type means this enum, not System.Type, because names in the enclosing
    /// namespace are found before names imported by using; reflection code here must write
    /// System.Type.
    /// </summary>
    public enum Type {
        instance = 0,
        initial_template = 1,
        updating_template = 2,
    }
}
