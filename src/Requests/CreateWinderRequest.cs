/*
 * Request naming a winder by its id plus a display name.
 */
namespace WELDAVIA.WatchWinder.Types.Requests;

public class CreateWinderRequest
{
    public string WinderId { get; set; }
    public string Name { get; set; }
}
