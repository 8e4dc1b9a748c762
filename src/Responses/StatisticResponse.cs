/*
 * Holds one statistics sample: actual turn direction, left and right turn counts, the two angles,
 * MeasuredBph, accuracy, pause, a CreatedAt timestamp and the int array TicTac. BeatError is a
 * float here, while DevicesStatusDto stores BeatError as an int.
 */
using System;

namespace WELDAVIA.WatchWinder.Types.Responses;

public class StatisticResponse
{
    public Direction ActualTurnDirection { get; set; }
    public int LeftTurn { get; set; }
    public int RightTurn { get; set; }
    public int MeasuringAngle { get; set; }
    public int MeasuredAngle { get; set; }
    public int MeasuredBph { get; set; }
    public float BeatError { get; set; }
    public int Accuracy { get; set; }
    public int Pause { get; set; }
    public DateTime CreatedAt { get; set; }
    public int[] TicTac { get; set; }
}
