/*
 * Defines the state vocabularies for equipment: chassis admin actions, configuration and
 * connection state, state-machine step codes, operability, power, presence, sensor thresholds and
 * slot status. Each enum has explicit values, so a stored number maps back to its name by cast. A
 * number between the assigned ones casts to an unnamed value.
 */
namespace TelvoVia.equipment {
    /// <summary>
    /// No member is 0, so default(ChassisAdminState) and an uninitialised field hold a value that
    /// matches none of these names.
    /// </summary>
    public enum ChassisAdminState {
        acknowledged = 1,
        re_acknowledge = 2,
        decommission = 3,
        remove = 4,
    }
    public enum ConfigState {
        un_initialized = 0,
        un_acknowledged = 1,
        unsupported_connectivity = 2,
        ok = 3,
        removing = 4,
    }
    public enum ConnectionStatus {
        unknown = 0,
        A = 1,
        B = 2,
    }
    /// <summary>
    /// Declaration order differs from numeric order: RemoveChassisBegin is 9 but listed last, and
    /// RemoveChassisWait is 14 but listed after 141. Comparisons and Enum.GetValues follow the
    /// numbers instead, giving 9 to 14, 140, 141, then 374 to 377.
    /// </summary>
    public enum FsmStatus : uint {
        nop = 0,
        RemoveChassisDecomission = 10,
        RemoveChassisDisableEndPoint = 11,
        RemoveChassisUnIdentifyLocal = 12,
        RemoveChassisUnIdentifyPeer = 13,
        PsuPolicyConfigBegin = 140,
        PsuPolicyConfigExecute = 141,
        RemoveChassisWait = 14,
        PsuPolicyConfigFail = 374,
        PsuPolicyConfigSuccess = 375,
        RemoveChassisFail = 376,
        RemoveChassisSuccess = 377,
        RemoveChassisBegin = 9,
    }
    public enum Operability {
        unknown = 0,
        operable = 1,
        inoperable = 2,
        degraded = 3,
        powered_off = 4,
        power_problem = 5,
        removed = 6,
        voltage_problem = 7,
        thermal_problem = 8,
        performance_problem = 9,
        accessibility_problem = 10,
        identity_unestablishable = 11,
        bios_post_timeout = 12,
        disabled = 13,
        /// <summary>
        /// Values jump from 13 to 51, 81 and 100, so a range check on the number must allow for the
        /// unnamed gaps.
        /// </summary>
        fabric_conn_problem = 51,
        fabric_unsupported_conn = 52,
        config = 81,
        equipment_problem = 82,
        decomissioning = 83,
        chassis_limit_exceeded = 84,
        not_supported = 100,
        /// <summary>
        /// Extensions to actual operability values.
        /// </summary>
        discovery = 101,
        discovery_failed = 102,
        identify = 103,
        post_failure = 104,
        upgrade_problem = 105,
        peer_comm_problem = 106,
        auto_upgrade = 107,
    }
    public enum PowerOperState {
        unknown = 0,
        ok = 1,
        failed = 2,
        input_failed = 3,
        input_degraded = 4,
        output_failed = 5,
        output_degraded = 6,
        redundancy_failed = 7,
        redundancy_degraded = 8,
    }
    /// <summary>
    /// not_supported is 100 here, as it is in Operability, Presence and SensorThresholdStatus.
    /// </summary>
    public enum PowerState {
        unknown = 0,
        on = 1,
        test = 2,
        off = 3,
        online = 4,
        offline = 5,
        offduty = 6,
        degraded = 7,
        power_save = 8,
        error = 9,
        not_supported = 100,
    }
    /// <summary>
    /// Presence repeats every SlotStatus name with the same number and adds not_supported = 100. A
    /// cast from SlotStatus keeps the name, but casting not_supported to SlotStatus gives an
    /// unnamed 100.
    /// </summary>
    public enum Presence {
        unknown = 0,
        empty = 1,
        equipped = 10,
        missing = 11,
        mismatch = 12,
        equipped_not_primary = 13,
        equipped_identity_unestablishable = 20,
        mismatch_identity_unestablishable = 21,
        inaccessible = 30,
        unauthorized = 40,
        not_supported = 100,
    }
    public enum SensorThresholdStatus {
        unknown = 0,
        ok = 1,
        upper_non_recoverable = 2,
        upper_critical = 3,
        upper_non_critical = 4,
        lower_non_critical = 5,
        lower_critical = 6,
        lower_non_recoverable = 7,
        not_supported = 100,
    }
    public enum SlotStatus {
        unknown = 0,
        empty = 1,
        equipped = 10,
        missing = 11,
        mismatch = 12,
        equipped_not_primary = 13,
        equipped_identity_unestablishable = 20,
        mismatch_identity_unestablishable = 21,
        inaccessible = 30,
        unauthorized = 40,
    }
}
