/// <summary>
///Summary for pxeHostScratchConfig
/// structure definition for scratch configuration
///</summary>
public class pxeHostScratchConfig
{
    /// <summary>
    /// Swap setting sent as part of the host scratch configuration.
    /// </summary>
    public bool swapEnable;
}
