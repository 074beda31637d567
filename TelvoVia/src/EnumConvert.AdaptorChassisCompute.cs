/*
 * Converts between enum values of the equipment, ls, adaptor, comm and compute namespaces and
 * their text spellings, in both directions. The ToString overloads turn an enum into text, and the
 * to_ methods parse text back into an enum. Each conversion is one self-contained switch with no
 * shared state and no required call order. No method throws on unknown input: an unlisted enum
 * value, or text that is unmatched, differently cased or null, falls to a fixed default value
 * instead.
 */
namespace TelvoVia {
	internal static partial class EnumConvert {
		/// <summary>
		/// Maps each admin state to its hyphenated text. C# identifiers cannot contain a hyphen, so
		/// the enum name uses an underscore in its place, and re_acknowledge becomes
		/// "re-acknowledge".
		/// </summary>
		public static string ToString(TelvoVia.equipment.ChassisAdminState adminState) {
			TelvoVia.equipment.ChassisAdminState e = adminState;
			switch ( e ) {
				case TelvoVia.equipment.ChassisAdminState.acknowledged:
				{
					return "acknowledged";
				}
				case TelvoVia.equipment.ChassisAdminState.re_acknowledge:
				{
					return "re-acknowledge";
				}
				case TelvoVia.equipment.ChassisAdminState.decommission:
				{
					return "decommission";
				}
				case TelvoVia.equipment.ChassisAdminState.remove:
				{
					return "remove";
				}
				// Reached only by a value outside the four named members, such as an integer cast
				// to the enum. It is written as "acknowledged" rather than raising an error.
				default:
				{
					return "acknowledged";
				}
			}
		}

		/// <summary>
		/// Inverse of to_ChassisConfigState for the five named states. For example un_initialized
		/// gives "un-initialized", and parsing that string gives un_initialized back.
		/// </summary>
		public static string ToString(TelvoVia.equipment.ConfigState configState) {
			TelvoVia.equipment.ConfigState e = configState;
			switch ( e ) {
				case TelvoVia.equipment.ConfigState.ok:
				{
					return "ok";
				}
				case TelvoVia.equipment.ConfigState.removing:
				{
					return "removing";
				}
				case TelvoVia.equipment.ConfigState.un_acknowledged:
				{
					return "un-acknowledged";
				}
				case TelvoVia.equipment.ConfigState.un_initialized:
				{
					return "un-initialized";
				}
				case TelvoVia.equipment.ConfigState.unsupported_connectivity:
				{
					return "unsupported-connectivity";
				}
				// Unnamed values come out as "un-acknowledged", the same state that
				// to_ChassisConfigState falls back to for unknown text.
				default:
				{
					return "un-acknowledged";
				}
			}
		}

		/// <summary>
		/// Covers ten named power states, turning each underscore into a hyphen, so cycle_immediate
		/// yields "cycle-immediate".
		/// </summary>
		public static string ToString(TelvoVia.ls.PowerState powerState) {
			TelvoVia.ls.PowerState e = powerState;
			switch ( e ) {
				case TelvoVia.ls.PowerState.down:
				{
					return "down";
				}
				case TelvoVia.ls.PowerState.up:
				{
					return "up";
				}
				case TelvoVia.ls.PowerState.cycle_immediate:
				{
					return "cycle-immediate";
				}
				case TelvoVia.ls.PowerState.cycle_wait:
				{
					return "cycle-wait";
				}
				case TelvoVia.ls.PowerState.hard_reset_immediate:
				{
					return "hard-reset-immediate";
				}
				case TelvoVia.ls.PowerState.hard_reset_wait:
				{
					return "hard-reset-wait";
				}
				case TelvoVia.ls.PowerState.soft_shut_down:
				{
					return "soft-shut-down";
				}
				case TelvoVia.ls.PowerState.cmos_reset_immediate:
				{
					return "cmos-reset-immediate";
				}
				case TelvoVia.ls.PowerState.bmc_reset_immediate:
				{
					return "bmc-reset-immediate";
				}
				case TelvoVia.ls.PowerState.bmc_reset_wait:
				{
					return "bmc-reset-wait";
				}
				// An unnamed value is written as "up", the same text the up member produces, so
				// the output alone cannot tell the two apart.
				default:
				{
					return "up";
				}
			}
		}

		/// <summary>
		/// Matches four spellings exactly and case-sensitively. "reset-connectivity-active" and
		/// "reset-connectivity-passive" are whole-string cases of their own and are not treated as
		/// extensions of "reset-connectivity".
		/// </summary>
		public static TelvoVia.adaptor.AdminState to_adaptorAdminState(string st) {
			string e;
			if(( e = st) != null) {
				switch ( e ) {
					case "enabled":
					{
						return TelvoVia.adaptor.AdminState.enabled;
					}
					case "reset-connectivity-active":
					{
						return TelvoVia.adaptor.AdminState.reset_connectivity_active;
					}
					case "reset-connectivity-passive":
					{
						return TelvoVia.adaptor.AdminState.reset_connectivity_passive;
					}
					case "reset-connectivity":
					{
						return TelvoVia.adaptor.AdminState.reset_connectivity;
					}
				}
			}
			// Null, empty or unmatched text ends here as enabled; for example "Enabled" with a
			// capital letter matches no case.
			return TelvoVia.adaptor.AdminState.enabled;
		}

		/// <summary>
		/// Unlike the hyphenated states, FSM statuses are matched in CamelCase, spelled exactly as
		/// the enum members. A C# switch on a null string takes the default branch, so this method
		/// needs no explicit null check to behave like the guarded ones.
		/// </summary>
		public static TelvoVia.adaptor.HostEthIfFsmStatus to_adaptorHostEthIfFsmStatus(string st) {
			string e = st;
			switch ( e ) {
				case "nop":
				{
					return TelvoVia.adaptor.HostEthIfFsmStatus.nop;
				}
				case "CircuitResetBegin":
				{
					return TelvoVia.adaptor.HostEthIfFsmStatus.CircuitResetBegin;
				}
				case "CircuitResetDisableA":
				{
					return TelvoVia.adaptor.HostEthIfFsmStatus.CircuitResetDisableA;
				}
				case "CircuitResetEnableA":
				{
					return TelvoVia.adaptor.HostEthIfFsmStatus.CircuitResetEnableA;
				}
				case "CircuitResetDisableB":
				{
					return TelvoVia.adaptor.HostEthIfFsmStatus.CircuitResetDisableB;
				}
				case "CircuitResetEnableB":
				{
					return TelvoVia.adaptor.HostEthIfFsmStatus.CircuitResetEnableB;
				}
				case "CircuitResetFail":
				{
					return TelvoVia.adaptor.HostEthIfFsmStatus.CircuitResetFail;
				}
				case "CircuitResetSuccess":
				{
					return TelvoVia.adaptor.HostEthIfFsmStatus.CircuitResetSuccess;
				}
				default:
				{
					return TelvoVia.adaptor.HostEthIfFsmStatus.nop;
				}
			}
		}

		/// <summary>
		/// "admin-down" maps to admin_down. Any other text, including null, returns unknown below.
		/// </summary>
		public static TelvoVia.adaptor.LinkState to_adaptorLinkState(string st) {
			string e;
			if(( e = st) != null) {
				switch ( e ) {
					case "unknown":
					{
						return TelvoVia.adaptor.LinkState.unknown;
					}
					case "admin-down":
					{
						return TelvoVia.adaptor.LinkState.admin_down;
					}
					case "down":
					{
						return TelvoVia.adaptor.LinkState.down;
					}
					case "error":
					{
						return TelvoVia.adaptor.LinkState.error;
					}
					case "up":
					{
						return TelvoVia.adaptor.LinkState.up;
					}
				}
			}
			return TelvoVia.adaptor.LinkState.unknown;
		}

		/// <summary>
		/// Matches the four purpose names exactly. Unmatched or null text returns unused, which is
		/// also the result for "unused" itself.
		/// </summary>
		public static TelvoVia.adaptor.Purpose to_adaptorPurpose(string st) {
			string e;
			if(( e = st) != null) {
				switch ( e ) {
					case "unused":
					{
						return TelvoVia.adaptor.Purpose.unused;
					}
					case "general":
					{
						return TelvoVia.adaptor.Purpose.general;
					}
					case "management":
					{
						return TelvoVia.adaptor.Purpose.management;
					}
					case "utility":
					{
						return TelvoVia.adaptor.Purpose.utility;
					}
				}
			}
			return TelvoVia.adaptor.Purpose.unused;
		}

		/// <summary>
		/// Accepts the same five spellings that ToString(ConfigState) emits, so a value written by
		/// that method parses back to itself.
		/// </summary>
		public static TelvoVia.equipment.ConfigState to_ChassisConfigState(string st) {
			string e;
			if(( e = st) != null) {
				switch ( e ) {
					case "un-initialized":
					{
						return TelvoVia.equipment.ConfigState.un_initialized;
					}
					case "un-acknowledged":
					{
						return TelvoVia.equipment.ConfigState.un_acknowledged;
					}
					case "unsupported-connectivity":
					{
						return TelvoVia.equipment.ConfigState.unsupported_connectivity;
					}
					case "ok":
					{
						return TelvoVia.equipment.ConfigState.ok;
					}
					case "removing":
					{
						return TelvoVia.equipment.ConfigState.removing;
					}
				}
			}
			// Unmatched text such as "OK" returns un_acknowledged rather than ok, because the
			// comparison is case-sensitive.
			return TelvoVia.equipment.ConfigState.un_acknowledged;
		}

		/// <summary>
		/// Thirteen status names are recognised. Every label is distinct, so the order of the cases
		/// has no effect on the result.
		/// </summary>
		public static TelvoVia.equipment.FsmStatus to_ChassisFsmStatus(string st) {
			string e = st;
			switch ( e ) {
				case "nop":
				{
					return TelvoVia.equipment.FsmStatus.nop;
				}
				case "RemoveChassisDecomission":
				{
					return TelvoVia.equipment.FsmStatus.RemoveChassisDecomission;
				}
				case "RemoveChassisDisableEndPoint":
				{
					return TelvoVia.equipment.FsmStatus.RemoveChassisDisableEndPoint;
				}
				case "RemoveChassisUnIdentifyLocal":
				{
					return TelvoVia.equipment.FsmStatus.RemoveChassisUnIdentifyLocal;
				}
				case "RemoveChassisUnIdentifyPeer":
				{
					return TelvoVia.equipment.FsmStatus.RemoveChassisUnIdentifyPeer;
				}
				case "PsuPolicyConfigBegin":
				{
					return TelvoVia.equipment.FsmStatus.PsuPolicyConfigBegin;
				}
				case "PsuPolicyConfigExecute":
				{
					return TelvoVia.equipment.FsmStatus.PsuPolicyConfigExecute;
				}
				case "RemoveChassisWait":
				{
					return TelvoVia.equipment.FsmStatus.RemoveChassisWait;
				}
				case "PsuPolicyConfigFail":
				{
					return TelvoVia.equipment.FsmStatus.PsuPolicyConfigFail;
				}
				case "PsuPolicyConfigSuccess":
				{
					return TelvoVia.equipment.FsmStatus.PsuPolicyConfigSuccess;
				}
				case "RemoveChassisFail":
				{
					return TelvoVia.equipment.FsmStatus.RemoveChassisFail;
				}
				case "RemoveChassisSuccess":
				{
					return TelvoVia.equipment.FsmStatus.RemoveChassisSuccess;
				}
				case "RemoveChassisBegin":
				{
					return TelvoVia.equipment.FsmStatus.RemoveChassisBegin;
				}
				default:
				{
					return TelvoVia.equipment.FsmStatus.nop;
				}
			}
		}

		/// <summary>
		/// Recognises the three channel names as exact lowercase words.
		/// </summary>
		public static TelvoVia.comm.Channel to_commChannel(string st) {
			string e;
			if(( e = st) != null) {
				switch ( e ) {
					case "fullssl":
					{
						return TelvoVia.comm.Channel.fullssl;
					}
					case "noencssl":
					{
						return TelvoVia.comm.Channel.noencssl;
					}
					case "plain":
					{
						return TelvoVia.comm.Channel.plain;
					}
				}
			}
			// Null or unrecognised text, for example "FullSSL", selects plain.
			return TelvoVia.comm.Channel.plain;
		}

		/// <summary>
		/// Recognises seven spellings, and "policy" has its own case as well as being the fallback.
		/// Text such as "up" or "down" matches none of the cases and also returns policy.
		/// </summary>
		public static TelvoVia.compute.AdminPowerState to_computeAdminPowerState(string st) {
			string e = st;
			switch ( e ) {
				case "cycle-wait":
				{
					return TelvoVia.compute.AdminPowerState.cycle_wait;
				}
				case "hard-reset-immediate":
				{
					return TelvoVia.compute.AdminPowerState.hard_reset_immediate;
				}
				case "hard-reset-wait":
				{
					return TelvoVia.compute.AdminPowerState.hard_reset_wait;
				}
				case "cmos-reset-immediate":
				{
					return TelvoVia.compute.AdminPowerState.cmos_reset_immediate;
				}
				case "bmc-reset-immediate":
				{
					return TelvoVia.compute.AdminPowerState.bmc_reset_immediate;
				}
				case "bmc-reset-wait":
				{
					return TelvoVia.compute.AdminPowerState.bmc_reset_wait;
				}
				case "policy":
				{
					return TelvoVia.compute.AdminPowerState.policy;
				}
				default:
				{
					return TelvoVia.compute.AdminPowerState.policy;
				}
			}
		}

		/// <summary>
		/// Only "in-service" and "out-of-service" are recognised. Null or any other text gives
		/// in_service.
		/// </summary>
		public static TelvoVia.compute.AdminState to_computeAdminState(string st) {
			string e;
			if(( e = st) != null) {
				switch ( e ) {
					case "in-service":
					{
						return TelvoVia.compute.AdminState.in_service;
					}
					case "out-of-service":
					{
						return TelvoVia.compute.AdminState.out_of_service;
					}
				}
			}
			return TelvoVia.compute.AdminState.in_service;
		}

		/// <summary>
		/// Five association states match by exact lowercase name. Null or other text returns none.
		/// </summary>
		public static TelvoVia.compute.Association to_computeAssociation(string st) {
			string e;
			if(( e = st) != null) {
				switch ( e ) {
					case "none":
					{
						return TelvoVia.compute.Association.none;
					}
					case "establishing":
					{
						return TelvoVia.compute.Association.establishing;
					}
					case "associated":
					{
						return TelvoVia.compute.Association.associated;
					}
					case "removing":
					{
						return TelvoVia.compute.Association.removing;
					}
					case "failed":
					{
						return TelvoVia.compute.Association.failed;
					}
				}
			}
			return TelvoVia.compute.Association.none;
		}

		/// <summary>
		/// Null or unrecognised text such as "Available" returns unavailable, the same as the
		/// explicit "unavailable" case.
		/// </summary>
		public static TelvoVia.compute.Availability to_computeAvailability(string st) {
			string e;
			if(( e = st) != null) {
				switch ( e ) {
					case "unavailable":
					{
						return TelvoVia.compute.Availability.unavailable;
					}
					case "available":
					{
						return TelvoVia.compute.Availability.available;
					}
				}
			}
			return TelvoVia.compute.Availability.unavailable;
		}
	}
}
