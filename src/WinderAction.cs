/*
 * Winder commands, serialized as numbers: None 0 through Measure 3.
 */
namespace WELDAVIA.WatchWinder.Types;

public enum WinderAction
{
    None,
    Start,
    Stop,
    Measure
}
