/*
 * Winding state: an active flag, turns per day, direction and pause time.
 */
namespace WELDAVIA.WatchWinder.Types.Responses;

public class WindingDataResponse
{
    public bool IsWinding { get; set; }
    public int TurnsPerDay { get; set; }
    public Direction Direction { get; set; }
    public int PauseTime { get; set; }
}
