/*
 * Request body describing a watch. The context's fast-path writer leaves out zero ints and a None
 * Direction.
 */
namespace WELDAVIA.WatchWinder.Types.Requests;

public class CreateWatchRequest
{
    public string Brand { get; set; }
    public string Model { get; set; }
    public string Movement { get; set; }
    public int Bph { get; set; }
    public int LiftAngle { get; set; }
    public int TurnsPerDay { get; set; }
    public Direction Direction { get; set; }
}
