/*
 * Winder status values, with Default as the zero value.
 */
namespace WELDAVIA.WatchWinder.Types;

public enum Status
{
    Default,
    Winding,
    Paused,
    Measuring
}
