/*
 * Carries a single string Hash value as a plain data holder.
 */
namespace WELDAVIA.WatchWinder.Types.Dtos;

public class HashDto
{
    public string Hash { get; set; }
}
