namespace VMwareCloudDirector
{
    /// <summary>
    /// Signature used to announce refreshed data; handlers receive the sender and a
    /// RefreshEventArgs.
    /// </summary>
    public delegate void EventHandlerRefresh(object sender, RefreshEventArgs e);
    public enum application_vnd_vmware_cloud
    {
        org = 0,
        ProviderVdcReference = 1,
        Network = 2,
        vmwexternalnet = 3,
        vmwvirtualcenter = 4,
        host = 5,
        task = 6
    }

    /// <summary>
    /// Valid unit values for VMwareCloudDirector responses
    /// </summary>
    public enum Units
    {
        /// <summary>
        /// Each unit carries an explicit code, so casting to int yields these values; renumbering
        /// changes any integer stored or compared elsewhere.
        /// </summary>
        MHz = 0x9,
        GHz = 0xc,
        MB = 0x402,
        GB = 0x404,
        KB = 0x400
    }

    /// <summary>
    /// Statuses allowed for Tasks that are inside the VMwareCloudDirector
    /// </summary>
    public enum TaskStatusType
    {
        queued = 0,
        running = 1,
        success = 2,
        error = 3
    }
}
