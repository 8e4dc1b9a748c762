/*
 * Pairs a winder id with a flag for whether it is winding.
 */
namespace WELDAVIA.WatchWinder.Types.Dtos;

public class UpdateWindingDto
{
    public string WinderId { get; set; }
    public bool IsWinding { get; set; }
}
