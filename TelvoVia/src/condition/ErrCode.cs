/*
 * Lists numbered error conditions in a uint-backed enum, so each member converts to and from a
 * plain unsigned code by cast. The four-digit number in each member name equals its assigned
 * value. Values sit in small blocks starting at 100, 120, 130, 140, 150, 160 and 170, with gaps
 * between them, followed by one unbroken run of application codes.
 */
namespace TelvoVia.condition {
    /// <summary>
    /// With uint as the backing type no negative code can be held, and an int value must be cast
    /// explicitly before it converts to ErrCode.
    /// </summary>
    public enum ErrCode : uint {
        /// <summary>
        /// none is first and has no initializer, so it gets 0; default(ErrCode) and any unset field
        /// of this type therefore read as none.
        /// </summary>
        none,
        /// <summary>
        /// Explicit values leave holes: for example 108 to 119 have no name, yet (ErrCode)108u
        /// still compiles, Enum.IsDefined reports it as undefined and ToString prints "108".
        /// </summary>
        ERR_0100_MO_illegal_iterator_state = 100,
        ERR_0101_MO_illegal_object_lifecycle_transition = 101,
        ERR_0102_MO_object_not_found = 102,
        ERR_0103_MO_duplicate_object = 103,
        ERR_0104_MO_naming_found_violation = 104,
        ERR_0105_MO_illegal_creation = 105,
        ERR_0106_MO_illegal_containment = 106,
        ERR_0107_MO_deletion_rule_violation = 107,
        /// <summary>
        /// This block holds 120 to 122; the next named value, 130, leaves 123 to 129 unnamed.
        /// </summary>
        ERR_0120_MO_PROPERTY_value_out_of_range = 120,
        ERR_0121_MO_PROPERTY_no_such_property = 121,
        ERR_0122_MO_META_no_such_object_class = 122,
        /// <summary>
        /// Each of 130, 140, 150 and 160 stands alone in its block, so the nine numbers after each
        /// one have no name.
        /// </summary>
        ERR_0130_MO_CONFIG_child_object_cant_be_configured = 130,
        ERR_0140_FILTER_illegal_format = 140,
        ERR_0150_MO_resource_allocation = 150,
        ERR_0160_FSM_no_such_state = 160,
        /// <summary>
        /// Common error codes from 170-199
        /// </summary>
        ERR_0170_MO_access_denied = 170,
        /// <summary>
        /// Application error codes from 500 - 999
        /// </summary>
        ERR_0501_test_error_1 = 501,
        /// <summary>
        /// Application codes run without a gap from 501 to 581, so checking that the number lies
        /// between 501 and 581 covers every named application code.
        /// </summary>
        ERR_0502_test_error_2 = 502,
        ERR_0503_HOST_fru_identity_mismatch = 503,
        ERR_0504_IBMC_connect_error = 504,
        ERR_0505_IBMC_fru_retrieval_error = 505,
        ERR_0506_IBMC_invalid_end_point_config = 506,
        ERR_0507_SWITCH_invalid_if_config = 507,
        ERR_0508_DNLD_authentication_failure = 508,
        ERR_0509_DNLD_invalid_image = 509,
        ERR_0510_DNLD_no_space = 510,
        ERR_0511_DNLD_no_file = 511,
        ERR_0512_radius_group_set_error = 512,
        ERR_0513_ldap_group_set_error = 513,
        ERR_0514_tacacs_group_set_error = 514,
        ERR_0515_tacacs_enable_error = 515,
        ERR_0516_radius_set_error = 516,
        ERR_0517_radius_global_set_error = 517,
        ERR_0518_tacacs_set_error = 518,
        ERR_0519_tacacs_global_set_error = 519,
        ERR_0520_ldap_get_error = 520,
        ERR_0521_ldap_delete_error = 521,
        ERR_0522_ldap_set_error = 522,
        ERR_0523_acct_realm_set_error = 523,
        ERR_0524_auth_realm_set_error = 524,
        ERR_0525_role_set_error = 525,
        ERR_0526_locale_set_error = 526,
        ERR_0527_user_set_error = 527,
        ERR_0528_NTP_set_error = 528,
        ERR_0529_NTP_get_error = 529,
        ERR_0530_NTP_delete_error = 530,
        ERR_0531_DNS_set_error = 531,
        ERR_0532_DNS_get_error = 532,
        ERR_0533_DNS_delete_error = 533,
        /// <summary>
        /// 534 to 536 form a set of three adjacent UPDATE codes, so callers can test for them by
        /// name or by that numeric range.
        /// </summary>
        ERR_0534_UPDATE_in_progress = 534,
        ERR_0535_UPDATE_failed = 535,
        ERR_0536_UPDATE_retry = 536,
        ERR_0537_admin_passwd_set = 537,
        ERR_0538_delete_user = 538,
        ERR_0539_create_user = 539,
        ERR_0540_modify_user = 540,
        ERR_0541_modify_role = 541,
        ERR_0542_modify_locale = 542,
        ERR_0543_modify_user_role = 543,
        ERR_0544_modify_user_locale = 544,
        ERR_0545_HTTP_set_error = 545,
        ERR_0546_HTTPS_set_error = 546,
        ERR_0547_timezone_set_error = 547,
        ERR_0548_set_network = 548,
        ERR_0549_set_port_channel = 549,
        ERR_0550_BIOS_network_boot_order_not_found = 550,
        ERR_0551_authentication = 551,
        ERR_0552_authorization_required = 552,
        ERR_0553_user_account_expired = 553,
        ERR_0554_session_cache_full = 554,
        ERR_0555_session_not_found = 555,
        ERR_0556_service_not_ready = 556,
        ERR_0557_internal_error = 557,
        ERR_0558_create_role = 558,
        ERR_0559_create_locale = 559,
        ERR_0560_Diagnostics_in_progress = 560,
        ERR_0561_Diagnostics_memtest_in_progress = 561,
        ERR_0562_Diagnostics_network_in_progress = 562,
        ERR_0563_delete_role = 563,
        ERR_0564_delete_locale = 564,
        ERR_0565_efi_Diagnostics_in_progress = 565,
        ERR_0566_delete_session = 566,
        ERR_0567_DNLD_hostkey_mismatch = 567,
        ERR_0568_IBMC_results_not_ready = 568,
        ERR_0569_IBMC_analyze_results = 569,
        ERR_0570_create_keyring = 570,
        ERR_0571_insufficiently_equipped = 571,
        ERR_0572_max_userid_sessions_reached = 572,
        ERR_0573_set_password_strength_check = 573,
        ERR_0574_BOARDCTRLUPDATE_ignore = 574,
        ERR_0575_DIAG_test_failed = 575,
        ERR_0576_DIAG_cancelled = 576,
        ERR_0577_DIAG_fsm_restarted = 577,
        ERR_0578_UNABLE_TO_FETCH_BIOS_SETTINGS = 578,
        ERR_0579_BIOS_TOKENS_OLD_BIOS = 579,
        ERR_0580_BIOS_TOKENS_OLD_CIMC = 580,
        /// <summary>
        /// 581 is the highest assigned value; any code from 582 to 999 falls in the application
        /// band but has no name here.
        /// </summary>
        ERR_0581_POWER_CAP_UNSUPPORTED = 581,
    }
}
