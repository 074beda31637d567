/*
 * Converts string codes into enum values for the compute, condition, equipment, fabric, fsm,
 * license and ls namespaces, with one static method per target enum. Each method is a
 * self-contained switch on the whole input string. The methods share no state, never call one
 * another and need no call order. Matching is ordinal and case-sensitive, so a code must match
 * character for character. Any string that matches no case, including null and the empty string,
 * leaves the switch and gets a fixed fallback that is also an ordinary member, so the result alone
 * cannot tell a recognised code from an unrecognised one.
 */
using TelvoVia;

namespace TelvoVia
{
    internal static partial class EnumConvert
    {
        /// <summary>
        /// Maps checkpoint codes by turning each hyphen into an underscore, so "shallow-checkpoint"
        /// gives shallow_checkpoint and "deep-checkpoint" gives deep_checkpoint. One-word codes
        /// such as "removing" and "discovered" keep their spelling.
        /// </summary>
        public static TelvoVia.compute.CheckPoint to_computeCheckPoint(string st) {
            switch (st) {
                case "unknown": return TelvoVia.compute.CheckPoint.unknown;
                case "removing": return TelvoVia.compute.CheckPoint.removing;
                case "shallow-checkpoint": return TelvoVia.compute.CheckPoint.shallow_checkpoint;
                case "deep-checkpoint": return TelvoVia.compute.CheckPoint.deep_checkpoint;
                case "discovered": return TelvoVia.compute.CheckPoint.discovered;
                // The default case only breaks. The return after the switch is what gives every
                // input a result, so removing it would leave a path with no return value and the
                // method would not compile.
                default: break;
            }
            // Reached for null, empty or any unmatched string. For example, "Deep-Checkpoint" with
            // capitals misses the "deep-checkpoint" case and lands here as unknown, the same value
            // an explicit "unknown" gives.
            return TelvoVia.compute.CheckPoint.unknown;
        }
        /// <summary>
        /// Maps sixteen discovery codes, each hyphenated code going to the member with underscores,
        /// e.g. "malformed-fru-info" gives malformed_fru_info. Every case is a whole-string
        /// literal, so near-identical codes stay apart: "efidiagnostics-in-progress" and
        /// "diagnostics-in-progress" map to different members.
        /// </summary>
        public static TelvoVia.compute.Discovery to_computeDiscovery(string st) {
            switch (st) {
                case "undiscovered": return TelvoVia.compute.Discovery.undiscovered;
                case "in-progress": return TelvoVia.compute.Discovery.in_progress;
                case "malformed-fru-info": return TelvoVia.compute.Discovery.malformed_fru_info;
                case "fru-not-ready": return TelvoVia.compute.Discovery.fru_not_ready;
                case "insufficiently-equipped": return TelvoVia.compute.Discovery.insufficiently_equipped;
                case "failed": return TelvoVia.compute.Discovery.failed;
                case "complete": return TelvoVia.compute.Discovery.complete;
                case "retry": return TelvoVia.compute.Discovery.retry;
                case "throttled": return TelvoVia.compute.Discovery.throttled;
                case "illegal-fru": return TelvoVia.compute.Discovery.illegal_fru;
                case "fru-identity-indeterminate": return TelvoVia.compute.Discovery.fru_identity_indeterminate;
                case "fru-state-indeterminate": return TelvoVia.compute.Discovery.fru_state_indeterminate;
                case "diagnostics-in-progress": return TelvoVia.compute.Discovery.diagnostics_in_progress;
                case "efidiagnostics-in-progress": return TelvoVia.compute.Discovery.efidiagnostics_in_progress;
                case "diagnostics-failed": return TelvoVia.compute.Discovery.diagnostics_failed;
                case "diagnostics-complete": return TelvoVia.compute.Discovery.diagnostics_complete;
                default: break;
            }
            // The fallback is undiscovered, which is also an ordinary case, so an unrecognised
            // code such as "Complete" with a capital reads the same as an explicit "undiscovered".
            return TelvoVia.compute.Discovery.undiscovered;
        }
        /// <summary>
        /// Most lifecycle codes are single lower-case words, but "resetToFactory" is camel case and
        /// must arrive exactly in that form. "reset-to-factory" or "resettofactory" match no case
        /// and return undiscovered.
        /// </summary>
        public static TelvoVia.compute.Lifecycle to_computeLifecycle(string st) {
            switch (st) {
                case "undiscovered": return TelvoVia.compute.Lifecycle.undiscovered;
                case "rediscover": return TelvoVia.compute.Lifecycle.rediscover;
                case "resetToFactory": return TelvoVia.compute.Lifecycle.resetToFactory;
                case "discovered": return TelvoVia.compute.Lifecycle.discovered;
                case "remove": return TelvoVia.compute.Lifecycle.remove;
                case "migrate": return TelvoVia.compute.Lifecycle.migrate;
                case "discovering": return TelvoVia.compute.Lifecycle.discovering;
                case "decommission": return TelvoVia.compute.Lifecycle.decommission;
                default: break;
            }
            // Any unmatched code becomes undiscovered. For example, "Discovered" with a capital D
            // returns undiscovered, not discovered, and null does the same.
            return TelvoVia.compute.Lifecycle.undiscovered;
        }
        /// <summary>
        /// Maps condition error codes of the form ERR-, four digits, then words, onto members named
        /// by replacing every hyphen with an underscore, e.g. "ERR-0102-MO-object-not-found" gives
        /// ERR_0102_MO_object_not_found. The upper and lower case inside each code is carried into
        /// the member name and must match the input exactly.
        /// </summary>
        public static TelvoVia.condition.ErrCode to_conditionErrCode(string st) {
            switch (st) {
                // none is both the explicit no-error code and the fallback returned after the
                // switch, so the two cannot be told apart from the result.
                case "none": return TelvoVia.condition.ErrCode.none;
                case "ERR-0100-MO-illegal-iterator-state": return TelvoVia.condition.ErrCode.ERR_0100_MO_illegal_iterator_state;
                case "ERR-0101-MO-illegal-object-lifecycle-transition": return TelvoVia.condition.ErrCode.ERR_0101_MO_illegal_object_lifecycle_transition;
                case "ERR-0102-MO-object-not-found": return TelvoVia.condition.ErrCode.ERR_0102_MO_object_not_found;
                case "ERR-0103-MO-duplicate-object": return TelvoVia.condition.ErrCode.ERR_0103_MO_duplicate_object;
                case "ERR-0104-MO-naming-found-violation": return TelvoVia.condition.ErrCode.ERR_0104_MO_naming_found_violation;
                case "ERR-0105-MO-illegal-creation": return TelvoVia.condition.ErrCode.ERR_0105_MO_illegal_creation;
                case "ERR-0106-MO-illegal-containment": return TelvoVia.condition.ErrCode.ERR_0106_MO_illegal_containment;
                case "ERR-0107-MO-deletion-rule-violation": return TelvoVia.condition.ErrCode.ERR_0107_MO_deletion_rule_violation;
                // The numbers in this table are not contiguous. They jump from 0107 to 0120, from
                // 0122 to 0130, then to 0140, 0150, 0160, 0170 and on to 0501. A code with a
                // number in a gap, such as "ERR-0108-…", matches nothing and returns none.
                case "ERR-0120-MO-PROPERTY-value-out-of-range": return TelvoVia.condition.ErrCode.ERR_0120_MO_PROPERTY_value_out_of_range;
                case "ERR-0121-MO-PROPERTY-no-such-property": return TelvoVia.condition.ErrCode.ERR_0121_MO_PROPERTY_no_such_property;
                case "ERR-0122-MO-META-no-such-object-class": return TelvoVia.condition.ErrCode.ERR_0122_MO_META_no_such_object_class;
                case "ERR-0130-MO-CONFIG-child-object-cant-be-configured": return TelvoVia.condition.ErrCode.ERR_0130_MO_CONFIG_child_object_cant_be_configured;
                case "ERR-0140-FILTER-illegal-format": return TelvoVia.condition.ErrCode.ERR_0140_FILTER_illegal_format;
                case "ERR-0150-MO-resource-allocation": return TelvoVia.condition.ErrCode.ERR_0150_MO_resource_allocation;
                case "ERR-0160-FSM-no-such-state": return TelvoVia.condition.ErrCode.ERR_0160_FSM_no_such_state;
                case "ERR-0170-MO-access-denied": return TelvoVia.condition.ErrCode.ERR_0170_MO_access_denied;
                case "ERR-0501-test-error-1": return TelvoVia.condition.ErrCode.ERR_0501_test_error_1;
                case "ERR-0502-test-error-2": return TelvoVia.condition.ErrCode.ERR_0502_test_error_2;
                case "ERR-0503-HOST-fru-identity-mismatch": return TelvoVia.condition.ErrCode.ERR_0503_HOST_fru_identity_mismatch;
                case "ERR-0504-IBMC-connect-error": return TelvoVia.condition.ErrCode.ERR_0504_IBMC_connect_error;
                case "ERR-0505-IBMC-fru-retrieval-error": return TelvoVia.condition.ErrCode.ERR_0505_IBMC_fru_retrieval_error;
                case "ERR-0506-IBMC-invalid-end-point-config": return TelvoVia.condition.ErrCode.ERR_0506_IBMC_invalid_end_point_config;
                case "ERR-0507-SWITCH-invalid-if-config": return TelvoVia.condition.ErrCode.ERR_0507_SWITCH_invalid_if_config;
                case "ERR-0508-DNLD-authentication-failure": return TelvoVia.condition.ErrCode.ERR_0508_DNLD_authentication_failure;
                case "ERR-0509-DNLD-invalid-image": return TelvoVia.condition.ErrCode.ERR_0509_DNLD_invalid_image;
                case "ERR-0510-DNLD-no-space": return TelvoVia.condition.ErrCode.ERR_0510_DNLD_no_space;
                case "ERR-0511-DNLD-no-file": return TelvoVia.condition.ErrCode.ERR_0511_DNLD_no_file;
                case "ERR-0512-radius-group-set-error": return TelvoVia.condition.ErrCode.ERR_0512_radius_group_set_error;
                case "ERR-0513-ldap-group-set-error": return TelvoVia.condition.ErrCode.ERR_0513_ldap_group_set_error;
                case "ERR-0514-tacacs-group-set-error": return TelvoVia.condition.ErrCode.ERR_0514_tacacs_group_set_error;
                case "ERR-0515-tacacs-enable-error": return TelvoVia.condition.ErrCode.ERR_0515_tacacs_enable_error;
                case "ERR-0516-radius-set-error": return TelvoVia.condition.ErrCode.ERR_0516_radius_set_error;
                case "ERR-0517-radius-global-set-error": return TelvoVia.condition.ErrCode.ERR_0517_radius_global_set_error;
                case "ERR-0518-tacacs-set-error": return TelvoVia.condition.ErrCode.ERR_0518_tacacs_set_error;
                case "ERR-0519-tacacs-global-set-error": return TelvoVia.condition.ErrCode.ERR_0519_tacacs_global_set_error;
                case "ERR-0520-ldap-get-error": return TelvoVia.condition.ErrCode.ERR_0520_ldap_get_error;
                case "ERR-0521-ldap-delete-error": return TelvoVia.condition.ErrCode.ERR_0521_ldap_delete_error;
                case "ERR-0522-ldap-set-error": return TelvoVia.condition.ErrCode.ERR_0522_ldap_set_error;
                case "ERR-0523-acct-realm-set-error": return TelvoVia.condition.ErrCode.ERR_0523_acct_realm_set_error;
                case "ERR-0524-auth-realm-set-error": return TelvoVia.condition.ErrCode.ERR_0524_auth_realm_set_error;
                case "ERR-0525-role-set-error": return TelvoVia.condition.ErrCode.ERR_0525_role_set_error;
                case "ERR-0526-locale-set-error": return TelvoVia.condition.ErrCode.ERR_0526_locale_set_error;
                case "ERR-0527-user-set-error": return TelvoVia.condition.ErrCode.ERR_0527_user_set_error;
                case "ERR-0528-NTP-set-error": return TelvoVia.condition.ErrCode.ERR_0528_NTP_set_error;
                case "ERR-0529-NTP-get-error": return TelvoVia.condition.ErrCode.ERR_0529_NTP_get_error;
                case "ERR-0530-NTP-delete-error": return TelvoVia.condition.ErrCode.ERR_0530_NTP_delete_error;
                case "ERR-0531-DNS-set-error": return TelvoVia.condition.ErrCode.ERR_0531_DNS_set_error;
                case "ERR-0532-DNS-get-error": return TelvoVia.condition.ErrCode.ERR_0532_DNS_get_error;
                case "ERR-0533-DNS-delete-error": return TelvoVia.condition.ErrCode.ERR_0533_DNS_delete_error;
                case "ERR-0534-UPDATE-in-progress": return TelvoVia.condition.ErrCode.ERR_0534_UPDATE_in_progress;
                case "ERR-0535-UPDATE-failed": return TelvoVia.condition.ErrCode.ERR_0535_UPDATE_failed;
                case "ERR-0536-UPDATE-retry": return TelvoVia.condition.ErrCode.ERR_0536_UPDATE_retry;
                case "ERR-0537-admin-passwd-set": return TelvoVia.condition.ErrCode.ERR_0537_admin_passwd_set;
                case "ERR-0538-delete-user": return TelvoVia.condition.ErrCode.ERR_0538_delete_user;
                case "ERR-0539-create-user": return TelvoVia.condition.ErrCode.ERR_0539_create_user;
                case "ERR-0540-modify-user": return TelvoVia.condition.ErrCode.ERR_0540_modify_user;
                case "ERR-0541-modify-role": return TelvoVia.condition.ErrCode.ERR_0541_modify_role;
                case "ERR-0542-modify-locale": return TelvoVia.condition.ErrCode.ERR_0542_modify_locale;
                case "ERR-0543-modify-user-role": return TelvoVia.condition.ErrCode.ERR_0543_modify_user_role;
                case "ERR-0544-modify-user-locale": return TelvoVia.condition.ErrCode.ERR_0544_modify_user_locale;
                case "ERR-0545-HTTP-set-error": return TelvoVia.condition.ErrCode.ERR_0545_HTTP_set_error;
                case "ERR-0546-HTTPS-set-error": return TelvoVia.condition.ErrCode.ERR_0546_HTTPS_set_error;
                case "ERR-0547-timezone-set-error": return TelvoVia.condition.ErrCode.ERR_0547_timezone_set_error;
                case "ERR-0548-set-network": return TelvoVia.condition.ErrCode.ERR_0548_set_network;
                case "ERR-0549-set-port-channel": return TelvoVia.condition.ErrCode.ERR_0549_set_port_channel;
                case "ERR-0550-BIOS-network-boot-order-not-found": return TelvoVia.condition.ErrCode.ERR_0550_BIOS_network_boot_order_not_found;
                case "ERR-0551-authentication": return TelvoVia.condition.ErrCode.ERR_0551_authentication;
                case "ERR-0552-authorization-required": return TelvoVia.condition.ErrCode.ERR_0552_authorization_required;
                case "ERR-0553-user-account-expired": return TelvoVia.condition.ErrCode.ERR_0553_user_account_expired;
                case "ERR-0554-session-cache-full": return TelvoVia.condition.ErrCode.ERR_0554_session_cache_full;
                case "ERR-0555-session-not-found": return TelvoVia.condition.ErrCode.ERR_0555_session_not_found;
                case "ERR-0556-service-not-ready": return TelvoVia.condition.ErrCode.ERR_0556_service_not_ready;
                case "ERR-0557-internal-error": return TelvoVia.condition.ErrCode.ERR_0557_internal_error;
                case "ERR-0558-create-role": return TelvoVia.condition.ErrCode.ERR_0558_create_role;
                case "ERR-0559-create-locale": return TelvoVia.condition.ErrCode.ERR_0559_create_locale;
                // Capitalisation varies inside this group. "Diagnostics" is capitalised here and
                // in 0561 and 0562, 0565 uses "efi-Diagnostics", and 0575 to 0577 use "DIAG". Each
                // must be sent exactly as listed, or the result is none.
                case "ERR-0560-Diagnostics-in-progress": return TelvoVia.condition.ErrCode.ERR_0560_Diagnostics_in_progress;
                case "ERR-0561-Diagnostics-memtest-in-progress": return TelvoVia.condition.ErrCode.ERR_0561_Diagnostics_memtest_in_progress;
                case "ERR-0562-Diagnostics-network-in-progress": return TelvoVia.condition.ErrCode.ERR_0562_Diagnostics_network_in_progress;
                case "ERR-0563-delete-role": return TelvoVia.condition.ErrCode.ERR_0563_delete_role;
                case "ERR-0564-delete-locale": return TelvoVia.condition.ErrCode.ERR_0564_delete_locale;
                case "ERR-0565-efi-Diagnostics-in-progress": return TelvoVia.condition.ErrCode.ERR_0565_efi_Diagnostics_in_progress;
                case "ERR-0566-delete-session": return TelvoVia.condition.ErrCode.ERR_0566_delete_session;
                case "ERR-0567-DNLD-hostkey-mismatch": return TelvoVia.condition.ErrCode.ERR_0567_DNLD_hostkey_mismatch;
                case "ERR-0568-IBMC-results-not-ready": return TelvoVia.condition.ErrCode.ERR_0568_IBMC_results_not_ready;
                case "ERR-0569-IBMC-analyze-results": return TelvoVia.condition.ErrCode.ERR_0569_IBMC_analyze_results;
                case "ERR-0570-create-keyring": return TelvoVia.condition.ErrCode.ERR_0570_create_keyring;
                case "ERR-0571-insufficiently-equipped": return TelvoVia.condition.ErrCode.ERR_0571_insufficiently_equipped;
                case "ERR-0572-max-userid-sessions-reached": return TelvoVia.condition.ErrCode.ERR_0572_max_userid_sessions_reached;
                case "ERR-0573-set-password-strength-check": return TelvoVia.condition.ErrCode.ERR_0573_set_password_strength_check;
                case "ERR-0574-BOARDCTRLUPDATE-ignore": return TelvoVia.condition.ErrCode.ERR_0574_BOARDCTRLUPDATE_ignore;
                case "ERR-0575-DIAG-test-failed": return TelvoVia.condition.ErrCode.ERR_0575_DIAG_test_failed;
                case "ERR-0576-DIAG-cancelled": return TelvoVia.condition.ErrCode.ERR_0576_DIAG_cancelled;
                case "ERR-0577-DIAG-fsm-restarted": return TelvoVia.condition.ErrCode.ERR_0577_DIAG_fsm_restarted;
                // From 0578 onward the word parts are all upper case, e.g.
                // "ERR-0581-POWER-CAP-UNSUPPORTED". A lower-case spelling of the same code falls
                // through to none.
                case "ERR-0578-UNABLE-TO-FETCH-BIOS-SETTINGS": return TelvoVia.condition.ErrCode.ERR_0578_UNABLE_TO_FETCH_BIOS_SETTINGS;
                case "ERR-0579-BIOS-TOKENS-OLD-BIOS": return TelvoVia.condition.ErrCode.ERR_0579_BIOS_TOKENS_OLD_BIOS;
                case "ERR-0580-BIOS-TOKENS-OLD-CIMC": return TelvoVia.condition.ErrCode.ERR_0580_BIOS_TOKENS_OLD_CIMC;
                case "ERR-0581-POWER-CAP-UNSUPPORTED": return TelvoVia.condition.ErrCode.ERR_0581_POWER_CAP_UNSUPPORTED;
                default: break;
            }
            // Unmatched, null or empty input returns none. For example, "ERR-0999-anything" or
            // "err-0102-mo-object-not-found" in lower case both yield none, just as the literal
            // "none" does.
            return TelvoVia.condition.ErrCode.none;
        }
        /// <summary>
        /// Maps four admin-state codes. "re-acknowledge" takes an underscore as re_acknowledge, and
        /// the other three keep their spelling.
        /// </summary>
        public static TelvoVia.equipment.ChassisAdminState to_equipmentChassisAdminState(string st) {
            switch (st) {
                case "acknowledged": return TelvoVia.equipment.ChassisAdminState.acknowledged;
                case "re-acknowledge": return TelvoVia.equipment.ChassisAdminState.re_acknowledge;
                case "decommission": return TelvoVia.equipment.ChassisAdminState.decommission;
                case "remove": return TelvoVia.equipment.ChassisAdminState.remove;
                default: break;
            }
            // No case here returns an unknown-style value, so unmatched input, null included,
            // returns acknowledged. For example, "Remove" with a capital gives acknowledged, not
            // remove.
            return TelvoVia.equipment.ChassisAdminState.acknowledged;
        }
        /// <summary>
        /// Returns the same equipment.PowerOperState type as to_equipmentPowerOperState, with the
        /// same nine codes and the same unknown fallback, so the two give equal results for every
        /// input. A code added to only one of them would make them disagree.
        /// </summary>
        public static TelvoVia.equipment.PowerOperState to_equipmentChassisPowerOperState(string st) {
            switch (st) {
                case "unknown": return TelvoVia.equipment.PowerOperState.unknown;
                case "ok": return TelvoVia.equipment.PowerOperState.ok;
                case "failed": return TelvoVia.equipment.PowerOperState.failed;
                case "input-failed": return TelvoVia.equipment.PowerOperState.input_failed;
                case "input-degraded": return TelvoVia.equipment.PowerOperState.input_degraded;
                case "output-failed": return TelvoVia.equipment.PowerOperState.output_failed;
                case "output-degraded": return TelvoVia.equipment.PowerOperState.output_degraded;
                case "redundancy-failed": return TelvoVia.equipment.PowerOperState.redundancy_failed;
                case "redundancy-degraded": return TelvoVia.equipment.PowerOperState.redundancy_degraded;
                default: break;
            }
            // For example, "input failed" with a space instead of a hyphen misses "input-failed"
            // and returns unknown.
            return TelvoVia.equipment.PowerOperState.unknown;
        }
        /// <summary>
        /// Matches only the single upper-case letters "A" and "B". Lower-case "a" or "b", or
        /// "a-side", fall through to unknown.
        /// </summary>
        public static TelvoVia.equipment.ConnectionStatus to_equipmentConnectionStatus(string st) {
            switch (st) {
                case "unknown": return TelvoVia.equipment.ConnectionStatus.unknown;
                case "A": return TelvoVia.equipment.ConnectionStatus.A;
                case "B": return TelvoVia.equipment.ConnectionStatus.B;
                default: break;
            }
            // Reached for every other string, null and empty included.
            return TelvoVia.equipment.ConnectionStatus.unknown;
        }
        /// <summary>
        /// Maps twenty-eight operability codes, turning hyphens into underscores, e.g.
        /// "fabric-conn-problem" gives fabric_conn_problem and "bios-post-timeout" gives
        /// bios_post_timeout.
        /// </summary>
        public static TelvoVia.equipment.Operability to_equipmentOperability(string st) {
            switch (st) {
                case "unknown": return TelvoVia.equipment.Operability.unknown;
                case "operable": return TelvoVia.equipment.Operability.operable;
                case "inoperable": return TelvoVia.equipment.Operability.inoperable;
                case "degraded": return TelvoVia.equipment.Operability.degraded;
                case "powered-off": return TelvoVia.equipment.Operability.powered_off;
                case "power-problem": return TelvoVia.equipment.Operability.power_problem;
                case "removed": return TelvoVia.equipment.Operability.removed;
                case "voltage-problem": return TelvoVia.equipment.Operability.voltage_problem;
                case "thermal-problem": return TelvoVia.equipment.Operability.thermal_problem;
                case "performance-problem": return TelvoVia.equipment.Operability.performance_problem;
                case "accessibility-problem": return TelvoVia.equipment.Operability.accessibility_problem;
                case "identity-unestablishable": return TelvoVia.equipment.Operability.identity_unestablishable;
                case "bios-post-timeout": return TelvoVia.equipment.Operability.bios_post_timeout;
                case "disabled": return TelvoVia.equipment.Operability.disabled;
                case "fabric-conn-problem": return TelvoVia.equipment.Operability.fabric_conn_problem;
                case "fabric-unsupported-conn": return TelvoVia.equipment.Operability.fabric_unsupported_conn;
                case "config": return TelvoVia.equipment.Operability.config;
                case "equipment-problem": return TelvoVia.equipment.Operability.equipment_problem;
                case "decomissioning": return TelvoVia.equipment.Operability.decomissioning;
                case "chassis-limit-exceeded": return TelvoVia.equipment.Operability.chassis_limit_exceeded;
                case "not-supported": return TelvoVia.equipment.Operability.not_supported;
                // "discovery" and "discovery-failed" are separate whole-string cases. The switch
                // compares complete strings, not prefixes, so "discovery-failed" never matches the
                // shorter "discovery" case, whatever order the cases are in.
                case "discovery": return TelvoVia.equipment.Operability.discovery;
                case "discovery-failed": return TelvoVia.equipment.Operability.discovery_failed;
                case "identify": return TelvoVia.equipment.Operability.identify;
                case "post-failure": return TelvoVia.equipment.Operability.post_failure;
                case "upgrade-problem": return TelvoVia.equipment.Operability.upgrade_problem;
                case "peer-comm-problem": return TelvoVia.equipment.Operability.peer_comm_problem;
                case "auto-upgrade": return TelvoVia.equipment.Operability.auto_upgrade;
                default: break;
            }
            // Unmatched, null or empty input returns unknown, the same as an explicit "unknown".
            // For example, "Operable" with a capital gives unknown.
            return TelvoVia.equipment.Operability.unknown;
        }
        /// <summary>
        /// Uses the same table as to_equipmentChassisPowerOperState. For example,
        /// "redundancy-degraded" gives redundancy_degraded and "ok" gives ok.
        /// </summary>
        public static TelvoVia.equipment.PowerOperState to_equipmentPowerOperState(string st) {
            switch (st) {
                case "unknown": return TelvoVia.equipment.PowerOperState.unknown;
                case "ok": return TelvoVia.equipment.PowerOperState.ok;
                case "failed": return TelvoVia.equipment.PowerOperState.failed;
                case "input-failed": return TelvoVia.equipment.PowerOperState.input_failed;
                case "input-degraded": return TelvoVia.equipment.PowerOperState.input_degraded;
                case "output-failed": return TelvoVia.equipment.PowerOperState.output_failed;
                case "output-degraded": return TelvoVia.equipment.PowerOperState.output_degraded;
                case "redundancy-failed": return TelvoVia.equipment.PowerOperState.redundancy_failed;
                case "redundancy-degraded": return TelvoVia.equipment.PowerOperState.redundancy_degraded;
                default: break;
            }
            // For example, "OK" in upper case misses the "ok" case and returns unknown.
            return TelvoVia.equipment.PowerOperState.unknown;
        }
        /// <summary>
        /// Maps eleven power-state codes. Besides on and off, it keeps online, offline and offduty
        /// as separate members. "power-save" and "not-supported" take underscores.
        /// </summary>
        public static TelvoVia.equipment.PowerState to_equipmentPowerState(string st) {
            switch (st) {
                case "unknown": return TelvoVia.equipment.PowerState.unknown;
                case "on": return TelvoVia.equipment.PowerState.on;
                case "test": return TelvoVia.equipment.PowerState.test;
                case "off": return TelvoVia.equipment.PowerState.off;
                case "online": return TelvoVia.equipment.PowerState.online;
                case "offline": return TelvoVia.equipment.PowerState.offline;
                case "offduty": return TelvoVia.equipment.PowerState.offduty;
                case "degraded": return TelvoVia.equipment.PowerState.degraded;
                case "power-save": return TelvoVia.equipment.PowerState.power_save;
                case "error": return TelvoVia.equipment.PowerState.error;
                case "not-supported": return TelvoVia.equipment.PowerState.not_supported;
                default: break;
            }
            // Unmatched input returns unknown. For example, "standby" has no case and gives
            // unknown, as does null.
            return TelvoVia.equipment.PowerState.unknown;
        }
        /// <summary>
        /// Maps eleven presence codes. Apart from "not-supported", the same strings also feed
        /// to_equipmentSlotStatus, which returns a different enum type.
        /// </summary>
        public static TelvoVia.equipment.Presence to_equipmentPresence(string st) {
            switch (st) {
                case "unknown": return TelvoVia.equipment.Presence.unknown;
                case "empty": return TelvoVia.equipment.Presence.empty;
                case "equipped": return TelvoVia.equipment.Presence.equipped;
                case "missing": return TelvoVia.equipment.Presence.missing;
                case "mismatch": return TelvoVia.equipment.Presence.mismatch;
                case "equipped-not-primary": return TelvoVia.equipment.Presence.equipped_not_primary;
                case "equipped-identity-unestablishable": return TelvoVia.equipment.Presence.equipped_identity_unestablishable;
                case "mismatch-identity-unestablishable": return TelvoVia.equipment.Presence.mismatch_identity_unestablishable;
                case "inaccessible": return TelvoVia.equipment.Presence.inaccessible;
                case "unauthorized": return TelvoVia.equipment.Presence.unauthorized;
                // Unlike to_equipmentSlotStatus, here "not-supported" has its own case and gives
                // not_supported.
                case "not-supported": return TelvoVia.equipment.Presence.not_supported;
                default: break;
            }
            // Unmatched input returns unknown. For example, "Equipped" with a capital gives
            // unknown, not equipped.
            return TelvoVia.equipment.Presence.unknown;
        }
        /// <summary>
        /// Maps the threshold codes: three upper levels and three lower levels (non-critical,
        /// critical, non-recoverable), plus ok, unknown and not-supported, each with hyphens turned
        /// into underscores.
        /// </summary>
        public static TelvoVia.equipment.SensorThresholdStatus to_equipmentSensorThresholdStatus(string st) {
            switch (st) {
                case "unknown": return TelvoVia.equipment.SensorThresholdStatus.unknown;
                case "ok": return TelvoVia.equipment.SensorThresholdStatus.ok;
                case "upper-non-recoverable": return TelvoVia.equipment.SensorThresholdStatus.upper_non_recoverable;
                case "upper-critical": return TelvoVia.equipment.SensorThresholdStatus.upper_critical;
                case "upper-non-critical": return TelvoVia.equipment.SensorThresholdStatus.upper_non_critical;
                case "lower-non-critical": return TelvoVia.equipment.SensorThresholdStatus.lower_non_critical;
                case "lower-critical": return TelvoVia.equipment.SensorThresholdStatus.lower_critical;
                case "lower-non-recoverable": return TelvoVia.equipment.SensorThresholdStatus.lower_non_recoverable;
                case "not-supported": return TelvoVia.equipment.SensorThresholdStatus.not_supported;
                default: break;
            }
            // For example, "upper critical" with a space matches no case and returns unknown.
            return TelvoVia.equipment.SensorThresholdStatus.unknown;
        }
        /// <summary>
        /// SlotStatus has no not_supported case here. A "not-supported" code therefore lands on the
        /// unknown fallback.
        /// </summary>
        public static TelvoVia.equipment.SlotStatus to_equipmentSlotStatus(string st) {
            // Maps ten codes, each the same string that to_equipmentPresence accepts, onto the
            // SlotStatus member with hyphens turned into underscores, e.g. "equipped-not-primary"
            // gives equipped_not_primary.
            switch (st) {
                case "unknown": return TelvoVia.equipment.SlotStatus.unknown;
                case "empty": return TelvoVia.equipment.SlotStatus.empty;
                case "equipped": return TelvoVia.equipment.SlotStatus.equipped;
                case "missing": return TelvoVia.equipment.SlotStatus.missing;
                case "mismatch": return TelvoVia.equipment.SlotStatus.mismatch;
                case "equipped-not-primary": return TelvoVia.equipment.SlotStatus.equipped_not_primary;
                case "equipped-identity-unestablishable": return TelvoVia.equipment.SlotStatus.equipped_identity_unestablishable;
                case "mismatch-identity-unestablishable": return TelvoVia.equipment.SlotStatus.mismatch_identity_unestablishable;
                case "inaccessible": return TelvoVia.equipment.SlotStatus.inaccessible;
                case "unauthorized": return TelvoVia.equipment.SlotStatus.unauthorized;
                default: break;
            }
            // Unmatched, null or empty input returns unknown, the same as an explicit "unknown".
            return TelvoVia.equipment.SlotStatus.unknown;
        }
        /// <summary>
        /// Provider ids arrive as the digit strings "1" and "2" and map to the members one and two.
        /// "any" maps to any.
        /// </summary>
        public static TelvoVia.fabric.VConProviderId to_fabricVConProviderId(string st) {
            switch (st) {
                case "any": return TelvoVia.fabric.VConProviderId.any;
                case "1": return TelvoVia.fabric.VConProviderId.one;
                case "2": return TelvoVia.fabric.VConProviderId.two;
                default: break;
            }
            // The fallback is any. An id with no case, such as "3", "01" or " 1" with a leading
            // space, becomes any rather than an error.
            return TelvoVia.fabric.VConProviderId.any;
        }
        /// <summary>
        /// Maps four fsm lifecycle codes, each a single lower-case word whose member has the same
        /// name.
        /// </summary>
        public static TelvoVia.fsm.Lifecycle to_fsmLifecycle(string st) {
            switch (st) {
                case "available": return TelvoVia.fsm.Lifecycle.available;
                case "allocated": return TelvoVia.fsm.Lifecycle.allocated;
                case "deallocated": return TelvoVia.fsm.Lifecycle.deallocated;
                case "repurposed": return TelvoVia.fsm.Lifecycle.repurposed;
                default: break;
            }
            // Unmatched input returns available. For example, "Allocated" with a capital gives
            // available, not allocated.
            return TelvoVia.fsm.Lifecycle.available;
        }
        /// <summary>
        /// License codes already contain underscores, e.g. "license_ok", unlike the hyphenated
        /// codes elsewhere in this class. "license-ok" with a hyphen matches no case and yields
        /// unknown.
        /// </summary>
        public static TelvoVia.license.State to_licenseState(string st) {
            switch (st) {
                case "unknown": return TelvoVia.license.State.unknown;
                case "license_ok": return TelvoVia.license.State.license_ok;
                case "license_insufficient": return TelvoVia.license.State.license_insufficient;
                default: break;
            }
            return TelvoVia.license.State.unknown;
        }
        /// <summary>
        /// Maps three assignment codes, each a single word whose member has the same name.
        /// </summary>
        public static TelvoVia.ls.Assignment to_lsAssignment(string st) {
            switch (st) {
                case "unassigned": return TelvoVia.ls.Assignment.unassigned;
                case "assigned": return TelvoVia.ls.Assignment.assigned;
                case "failed": return TelvoVia.ls.Assignment.failed;
                default: break;
            }
            // For example, "Assigned" with a capital returns unassigned, not assigned. Null
            // behaves the same.
            return TelvoVia.ls.Assignment.unassigned;
        }
        /// <summary>
        /// Maps four association states, each a single lower-case word whose member has the same
        /// name.
        /// </summary>
        public static TelvoVia.ls.AssocState to_lsAssocState(string st) {
            switch (st) {
                case "unassociated": return TelvoVia.ls.AssocState.unassociated;
                case "associating": return TelvoVia.ls.AssocState.associating;
                case "associated": return TelvoVia.ls.AssocState.associated;
                case "disassociating": return TelvoVia.ls.AssocState.disassociating;
                default: break;
            }
            // Unmatched input returns unassociated, the same as an explicit "unassociated".
            return TelvoVia.ls.AssocState.unassociated;
        }
        /// <summary>
        /// Maps four configuration states. "not-applied" and "failed-to-apply" take underscores in
        /// their member names.
        /// </summary>
        public static TelvoVia.ls.ConfigState to_lsConfigState(string st) {
            switch (st) {
                case "not-applied": return TelvoVia.ls.ConfigState.not_applied;
                case "applying": return TelvoVia.ls.ConfigState.applying;
                case "failed-to-apply": return TelvoVia.ls.ConfigState.failed_to_apply;
                case "applied": return TelvoVia.ls.ConfigState.applied;
                default: break;
            }
            // The fallback is not_applied, the same as an explicit "not-applied". For example,
            // "Applied" with a capital gives not_applied rather than applied.
            return TelvoVia.ls.ConfigState.not_applied;
        }
    }
}
