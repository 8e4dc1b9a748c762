/*
 * Watch id plus action; the fast path omits a zero id and None.
 */
namespace WELDAVIA.WatchWinder.Types.Requests;

public class WindingUpdateRequest
{
    public int UserWatchId { get; set; }
    public WinderAction UpdatedAction { get; set; }
}
