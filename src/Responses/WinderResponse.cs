/*
 * A winder's id and name, an optional watch id and its nested winding data.
 */
namespace WELDAVIA.WatchWinder.Types.Responses;

public class WinderResponse
{
    public string WinderId { get; set; }
    public string Name { get; set; }
    public int? WatchId { get; set; }
    public WindingDataResponse WindingData { get; set; }
}
