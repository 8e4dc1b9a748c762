/*
 * Current and available firmware, either of which may be null, plus an Updatable flag.
 */
namespace WELDAVIA.WatchWinder.Types.Responses;

public class FirmwareResponse
{
    public string? CurrentFirmware { get; set; }
    public string? AvailableFirmware { get; set; }
    public bool Updatable { get; set; }
}
