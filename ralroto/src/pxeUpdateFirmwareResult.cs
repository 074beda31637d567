/// <summary>
/// Firmware update outcome: success flag, error text, and an installed-updates list that starts
/// empty.
/// </summary>
public class pxeUpdateFirmwareResult
{
    public pxeUpdateFirmwareResult()
    {
        updates = new pxeInstalledUpdates();
    }

    public string errorMessage { get; set; }

    public bool success { get; set; }

    public pxeInstalledUpdates updates { get; set; }
}
