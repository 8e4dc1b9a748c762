/*
 * Request body of Brand and Model; the context writes only non-null ones.
 */
namespace WELDAVIA.WatchWinder.Types.Requests;

public class AddWatchRequest
{
    public string Brand { get; set; }
    public string Model { get; set; }
}
