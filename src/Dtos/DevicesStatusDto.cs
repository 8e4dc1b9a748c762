/*
 * Holds one device status record, with every property bound by JsonPropertyName to a wire name
 * that often differs from its C# name.
 */
using System.Text.Json.Serialization;

namespace WELDAVIA.WatchWinder.Types.Dtos;

public class DevicesStatusDto
{
    [JsonPropertyName("deviceId")]
    public string DeviceId { get; set; }

    [JsonPropertyName("fwId")]
    public string Firmware { get; set; }

    [JsonPropertyName("status")]
    public Status Status { get; set; }

    [JsonPropertyName("hwId")]
    public string Hardware { get; set; }

    [JsonPropertyName("boxId")]
    public string Box { get; set; }

    [JsonPropertyName("direction")]
    public Direction TurnDirection { get; set; }

    [JsonPropertyName("bpm")]
    public int Bpm { get; set; }

    [JsonPropertyName("temperature")]
    public int Temperature { get; set; }

    [JsonPropertyName("acc")]
    public int Accuracy { get; set; }

    /// <summary>
    /// The wire name measd_bpm fills MeasuredBph, so match incoming JSON to this attribute string
    /// and not to the property name.
    /// </summary>
    [JsonPropertyName("measd_bpm")]
    public int MeasuredBph { get; set; }

    [JsonPropertyName("beat_err")]
    public int BeatError { get; set; }

    [JsonPropertyName("act_direction")]
    public Direction ActualTurnDirection { get; set; }

    [JsonPropertyName("turnsPerDay")]
    public int TurnsPerDay { get; set; }

    [JsonPropertyName("liftAngle")]
    public int LiftAngle { get; set; }

    [JsonPropertyName("pauseTime")]
    public int PauseTime { get; set; }

    [JsonPropertyName("action")]
    public WinderAction Action { get; set; }

    [JsonPropertyName("leftTurns")]
    public int LeftTurn { get; set; }

    [JsonPropertyName("rightTurns")]
    public int RightTurn { get; set; }

    /// <summary>
    /// measdAngle binds MeasuredAngle, while measAngle, one letter shorter, binds MeasuringAngle;
    /// the two keys are easy to swap.
    /// </summary>
    [JsonPropertyName("measdAngle")]
    public int MeasuredAngle { get; set; }

    [JsonPropertyName("measAngle")]
    public int MeasuringAngle { get; set; }

    /// <summary>
    /// The key watchName carries an int that is stored in WatchId.
    /// </summary>
    [JsonPropertyName("watchName")]
    public int WatchId { get; set; }
}
