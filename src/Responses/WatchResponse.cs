/*
 * Returns a watch record with the same fields as CreateWatchRequest, plus an Id and an IsCustom
 * flag.
 */
namespace WELDAVIA.WatchWinder.Types.Responses;

public class WatchResponse
{
    public int Id { get; set; }
    public string Brand { get; set; }
    public string Model { get; set; }
    public string Movement { get; set; }
    public int Bph { get; set; }
    public int LiftAngle { get; set; }
    public int TurnsPerDay { get; set; }
    public Direction Direction { get; set; }
    public bool IsCustom { get; set; }
}
