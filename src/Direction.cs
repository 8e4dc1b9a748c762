/*
 * Winder turn direction values, where None is the zero default value.
 */
namespace WELDAVIA.WatchWinder.Types;

public enum Direction
{
    None,
    Left,
    Right,
    Both
}
