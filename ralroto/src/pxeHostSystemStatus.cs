/*
 * Holds one host's status: VimApi power and connection states, a maintenance flag, network state,
 * overall status and a message. A new instance reports unknown power, network and status,
 * disconnected, not in maintenance, an empty message, and newOne set to true.
 */
using VimApi;

public class pxeHostSystemStatus
{
    public pxeHostSystemStatus()
    {
        this.powerState = HostSystemPowerState.unknown;
        this.connectionState = HostSystemConnectionState.disconnected;
        this.inMaintenanceMode = false;
        this.networkState = pxeHostNetworkState.unknown;
        this.Status = pxeHostStatus.Unknow;
        this.message = string.Empty;
		this.newOne=true;
    }

    public HostSystemConnectionState connectionState { get; set; }

    public bool inMaintenanceMode { get; set; }

    public string message { get; set; }

    public pxeHostNetworkState networkState { get; set; }

    public bool newOne { get; set; }

    public HostSystemPowerState powerState { get; set; }

    public pxeHostStatus Status { get; set; }
}
