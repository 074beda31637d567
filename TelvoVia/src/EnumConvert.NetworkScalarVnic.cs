/*
 * Maps exact text tokens onto enum members for network ports, sides, switch ids, login results,
 * power states and vnic settings. Each converter is a case-sensitive switch on the whole string.
 * Any other input, including null, an empty string or different capitalisation, falls through to a
 * fixed default member chosen per converter. Parsers such as Blade.parse call these while reading
 * XML attributes, so a bad attribute value does not throw here but quietly becomes that default.
 */
using System;

namespace TelvoVia
{
    internal static partial class EnumConvert
    {
        #region Network

        //Network Common
        public static TelvoVia.Network.PortRole to_NetworkPortRole(string st)
        {
            switch (st)
            {
                case "unknown": return TelvoVia.Network.PortRole.unknown;
                case "network": return TelvoVia.Network.PortRole.network;
                case "server": return TelvoVia.Network.PortRole.server;
                case "mgmt": return TelvoVia.Network.PortRole.mgmt;
                case "diag": return TelvoVia.Network.PortRole.diag;
            }
            // Any other role text lands here as unknown, e.g. "Network" with a capital N, so it
            // cannot be told apart from an explicit "unknown".
            return TelvoVia.Network.PortRole.unknown;
        }

        //Port Type
        public static TelvoVia.Network.PortType to_NetworkPortType(string st)
        {
            switch (st)
            {
                case "unknown": return TelvoVia.Network.PortType.unknown;
                case "physical": return TelvoVia.Network.PortType.physical;
                case "aggregation": return TelvoVia.Network.PortType.aggregation;
                // The member is named virtual_ because virtual is a C# keyword; the token itself
                // has no underscore.
                case "virtual": return TelvoVia.Network.PortType.virtual_;
            }
            return TelvoVia.Network.PortType.unknown;
        }

        //Side
        public static TelvoVia.Network.Side to_NetworkSide(string st)
        {
            switch (st)
            {
                case "left": return TelvoVia.Network.Side.left;
                case "right": return TelvoVia.Network.Side.right;
            }
            // Falling back to left means an unrecognised side reads the same as a real "left", so
            // callers cannot detect bad input from the result.
            return TelvoVia.Network.Side.left;
        }

        //Switch ID
        public static TelvoVia.Network.SwitchId to_NetworkSwitchId(string st)
        {
            switch (st)
            {
                case "A": return TelvoVia.Network.SwitchId.A;
                case "B": return TelvoVia.Network.SwitchId.B;
            }
            // Blade.parse reads managingInst through this converter, so an empty or unexpected
            // value is recorded as switch A.
            return TelvoVia.Network.SwitchId.A;
        }

        #endregion

        #region AAA

        //outStatus
        public static TelvoVia.aaa.outStatus to_outStatus(string st)
        {
            switch (st)
            {
                case "success": return TelvoVia.aaa.outStatus.success;
                case "failure": return TelvoVia.aaa.outStatus.failure;
            }
            // Anything other than the exact "success" token, including null, is reported as
            // failure.
            return TelvoVia.aaa.outStatus.failure;
        }

        #endregion

        #region LS
        //Power State
        public static TelvoVia.ls.PowerState to_PowerState(string st)
        {
            switch (st)
            {
                case "down": return TelvoVia.ls.PowerState.down;
                case "up": return TelvoVia.ls.PowerState.up;
                // Tokens use hyphens where enum members use underscores, e.g. "cycle-immediate"
                // becomes cycle_immediate and "soft-shut-down" becomes soft_shut_down.
                case "cycle-immediate": return TelvoVia.ls.PowerState.cycle_immediate;
                case "cycle-wait": return TelvoVia.ls.PowerState.cycle_wait;
                case "hard-reset-immediate": return TelvoVia.ls.PowerState.hard_reset_immediate;
                case "hard-reset-wait": return TelvoVia.ls.PowerState.hard_reset_wait;
                case "soft-shut-down": return TelvoVia.ls.PowerState.soft_shut_down;
                case "cmos-reset-immediate": return TelvoVia.ls.PowerState.cmos_reset_immediate;
                case "bmc-reset-immediate": return TelvoVia.ls.PowerState.bmc_reset_immediate;
                case "bmc-reset-wait": return TelvoVia.ls.PowerState.bmc_reset_wait;
            }
            // The fallback is up, not down: "Down" or "off" both return up because matching is
            // exact and case-sensitive.
            return TelvoVia.ls.PowerState.up;
        }
        #endregion

        #region VNIC
        public static TelvoVia.scalar.enum32 to_scalarenum32(string st)
        {
            switch (st)
            {
                case "disabled": return TelvoVia.scalar.enum32.disabled;
                case "enabled": return TelvoVia.scalar.enum32.enabled;
            }
            // Only "disabled" and "enabled" are accepted; anything else, such as "Enabled", yields
            // disabled.
            return TelvoVia.scalar.enum32.disabled;
        }

        //Migration scalar
        public static TelvoVia.scalar.enum8 to_scalarenum8(string st)
        {
            switch (st)
            {
                case "end-point": return TelvoVia.scalar.enum8.end_point;
                case "pool": return TelvoVia.scalar.enum8.pool;
            }
            // An unrecognised migration token is treated as end_point.
            return TelvoVia.scalar.enum8.end_point;
        }

        //Connection type
        public static TelvoVia.vnic.ConnectionType to_vnicConnectionType(string st)
        {
            switch (st)
            {
                case "unknown": return TelvoVia.vnic.ConnectionType.unknown;
                case "ether": return TelvoVia.vnic.ConnectionType.ether;
                case "fc": return TelvoVia.vnic.ConnectionType.fc;
                case "scsi": return TelvoVia.vnic.ConnectionType.scsi;
                case "ipc": return TelvoVia.vnic.ConnectionType.ipc;
            }
            // Unlisted connection kinds collapse to unknown, the same member the explicit
            // "unknown" case returns.
            return TelvoVia.vnic.ConnectionType.unknown;
        }

        //Type of instantiation
        public static TelvoVia.vnic.Instantiation to_vnicInstantiation(string st)
        {
            switch (st)
            {
                case "manual": return TelvoVia.vnic.Instantiation.manual;
                // default is a C# keyword, hence the trailing underscore on default_.
                case "default": return TelvoVia.vnic.Instantiation.default_;
                case "dynamic": return TelvoVia.vnic.Instantiation.dynamic;
            }
            // Unrecognised instantiation text reads as manual, so manual is also what null or
            // empty input produces.
            return TelvoVia.vnic.Instantiation.manual;
        }

        //Owner of the device
        public static TelvoVia.vnic.Owner to_vnicOwner(string st)
        {
            switch (st)
            {
                case "unknown": return TelvoVia.vnic.Owner.unknown;
                case "physical": return TelvoVia.vnic.Owner.physical;
                case "policy": return TelvoVia.vnic.Owner.policy;
                case "logical": return TelvoVia.vnic.Owner.logical;
            }
            // Any owner outside the four listed tokens becomes unknown.
            return TelvoVia.vnic.Owner.unknown;
        }
        #endregion
    }
}
