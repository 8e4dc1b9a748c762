/*
 * Pins the exact JSON that the shared WatchApiJsonContext writes for each API payload, and checks
 * what it reads back from JSON. Each test serializes or deserializes through one typed entry of
 * the default context and compares whole strings. Those strings fix the key names, the key order,
 * the enum numbers and which default members are left out. The last test instead passes the
 * context as the resolver inside the caller's own options, where the caller's naming and default
 * handling apply.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using WELDAVIA.WatchWinder.Types;
using WELDAVIA.WatchWinder.Types.Dtos;
using WELDAVIA.WatchWinder.Types.Requests;
using WELDAVIA.WatchWinder.Types.Responses;
using WELDAVIA.WatchWinder.Types.SerializerContexts;
using Xunit;

namespace WatchApiJsonContextTests;

public class JobTests
{
    /// <summary>
    /// Every test goes through this one default instance, so each expected string reflects its
    /// settings: camel-case or renamed keys, and members holding their default left out.
    /// </summary>
    private static readonly WatchApiJsonContext Context = WatchApiJsonContext.Default;

    [Fact]
    public void DeviceStatusReport_IsWrittenInTheDeviceKeys_WithoutDefaults_AndReadsBack()
    {
        // Bpm, PauseTime, Action and MeasuringAngle are set to their defaults on purpose, so the
        // expected JSON shows them dropped while every other member is written.
        var report = new DevicesStatusDto
        {
            DeviceId = "ww-01", Firmware = "1.4.2", Status = Status.Measuring, Hardware = "hw3", Box = "box-9",
            TurnDirection = Direction.Both, Bpm = 0, Temperature = 21, Accuracy = -4, MeasuredBph = 28800,
            BeatError = 3, ActualTurnDirection = Direction.Left, TurnsPerDay = 650, LiftAngle = 52, PauseTime = 0,
            Action = WinderAction.None, LeftTurn = 120, RightTurn = 80, MeasuredAngle = 270, MeasuringAngle = 0, WatchId = 7,
        };

        string json = JsonSerializer.Serialize(report, Context.DevicesStatusDto);

        // The report's members are written under the device's own keys: Firmware as fwId,
        // MeasuredBph as measd_bpm, WatchId as watchName, LeftTurn as leftTurns. Enums are written
        // as numbers: Status.Measuring is 3, Direction.Both is 3, Direction.Left is 1. The four
        // default members have no key at all.
        Assert.Equal(
            "{\"deviceId\":\"ww-01\",\"fwId\":\"1.4.2\",\"status\":3,\"hwId\":\"hw3\",\"boxId\":\"box-9\",\"direction\":3," +
            "\"temperature\":21,\"acc\":-4,\"measd_bpm\":28800,\"beat_err\":3,\"act_direction\":1,\"turnsPerDay\":650," +
            "\"liftAngle\":52,\"leftTurns\":120,\"rightTurns\":80,\"measdAngle\":270,\"watchName\":7}", json);
        // The four keys left out are read back as 0 or None, which is what the report held, so the
        // round trip stays equivalent.
        Assert.Equivalent(report, JsonSerializer.Deserialize(json, Context.DevicesStatusDto));
    }

    [Fact]
    public void Account_RequestsAreWrittenWithTheirKeys_AndTheLoginReplyIsRead()
    {
        Assert.Equal("{\"email\":\"ann@example.org\",\"password\":\"s3cret\"}",
            JsonSerializer.Serialize(new LoginRequest { Email = "ann@example.org", Password = "s3cret" }, Context.LoginRequest));
        Assert.Equal("{\"firstName\":\"Ann\",\"lastName\":\"Lee\",\"email\":\"ann@example.org\",\"password\":\"pw1\",\"confirmPassword\":\"pw1\"}",
            JsonSerializer.Serialize(new RegistrationsRequest { FirstName = "Ann", LastName = "Lee", Email = "ann@example.org", Password = "pw1", ConfirmPassword = "pw1" }, Context.RegistrationsRequest));
        Assert.Equal("{\"email\":\"ann@example.org\"}",
            JsonSerializer.Serialize(new EmailCredentialRequest { Email = "ann@example.org" }, Context.EmailCredentialRequest));
        Assert.Equal("{\"email\":\"bo@example.org\",\"password\":\"new\",\"confirmPassword\":\"new\"}",
            JsonSerializer.Serialize(new ProfileDto { Email = "bo@example.org", Password = "new", ConfirmPassword = "new" }, Context.ProfileDto));
        // A single-member object still keeps its object form with one key.
        Assert.Equal("{\"hash\":\"9f86d08\"}", JsonSerializer.Serialize(new HashDto { Hash = "9f86d08" }, Context.HashDto));

        // The reply is read here, not written; the trailing Z on expirationDate marks the time as
        // UTC.
        var login = JsonSerializer.Deserialize(
            "{\"name\":\"Ann\",\"token\":\"eyJ.a.b\",\"refreshToken\":\"r-77\",\"expirationDate\":\"2024-01-31T08:00:00Z\"}", Context.LoginResponse)!;

        Assert.Equal(("Ann", "eyJ.a.b", "r-77"), (login.Name, login.Token, login.RefreshToken));
        // DateTime equality compares ticks only and ignores Kind, so this line alone would also
        // pass for a local or unspecified time.
        Assert.Equal(new DateTime(2024, 1, 31, 8, 0, 0, DateTimeKind.Utc), login.ExpirationDate);
        // This is the check that the Z suffix really produced a UTC value.
        Assert.Equal(DateTimeKind.Utc, login.ExpirationDate.Kind);
    }

    [Fact]
    public void Watches_RequestsAreWritten_AndTheWatchListIsRead()
    {
        // Direction.Right is written as 2.
        Assert.Equal("{\"brand\":\"Seiko\",\"model\":\"SKX007\",\"movement\":\"7S26\",\"bph\":21600,\"liftAngle\":53,\"turnsPerDay\":650,\"direction\":2}",
            JsonSerializer.Serialize(new CreateWatchRequest { Brand = "Seiko", Model = "SKX007", Movement = "7S26", Bph = 21600, LiftAngle = 53, TurnsPerDay = 650, Direction = Direction.Right }, Context.CreateWatchRequest));
        Assert.Equal("{\"brand\":\"Tudor\",\"model\":\"BB58\"}",
            JsonSerializer.Serialize(new AddWatchRequest { Brand = "Tudor", Model = "BB58" }, Context.AddWatchRequest));

        // The second watch has no movement, bph or liftAngle keys, and only it carries isCustom,
        // so those members are read as defaults.
        var watches = JsonSerializer.Deserialize(
            "[{\"id\":1,\"brand\":\"Seiko\",\"model\":\"SKX007\",\"movement\":\"7S26\",\"bph\":21600,\"liftAngle\":53,\"turnsPerDay\":650,\"direction\":3}," +
            "{\"id\":2,\"brand\":\"Own\",\"model\":\"Custom\",\"turnsPerDay\":800,\"direction\":1,\"isCustom\":true}]", Context.ListWatchResponse)!;

        // Assert.Collection checks both the count and the order of the list.
        Assert.Collection(watches,
            w => Assert.Equivalent(new WatchResponse { Id = 1, Brand = "Seiko", Model = "SKX007", Movement = "7S26", Bph = 21600, LiftAngle = 53, TurnsPerDay = 650, Direction = Direction.Both }, w),
            w => Assert.Equivalent(new WatchResponse { Id = 2, Brand = "Own", Model = "Custom", TurnsPerDay = 800, Direction = Direction.Left, IsCustom = true }, w));
    }

    [Fact]
    public void WindersAndWinding_RequestsAreWritten_AndTheListsAreRead()
    {
        Assert.Equal("{\"winderId\":\"W-1\",\"name\":\"Desk\"}",
            JsonSerializer.Serialize(new CreateWinderRequest { WinderId = "W-1", Name = "Desk" }, Context.CreateWinderRequest));
        Assert.Equal("{\"winderId\":\"W-1\",\"isWinding\":true}",
            JsonSerializer.Serialize(new UpdateWindingDto { WinderId = "W-1", IsWinding = true }, Context.UpdateWindingDto));
        // WinderAction.Stop is written as 2.
        Assert.Equal("{\"userWatchId\":12,\"updatedAction\":2}",
            JsonSerializer.Serialize(new WindingUpdateRequest { UserWatchId = 12, UpdatedAction = WinderAction.Stop }, Context.WindingUpdateRequest));

        // The second winder has neither watchId nor windingData, which tests how absent nullable
        // and nested members are read.
        var winders = JsonSerializer.Deserialize(
            "[{\"winderId\":\"W-1\",\"name\":\"Desk\",\"watchId\":12,\"windingData\":{\"isWinding\":true,\"turnsPerDay\":650,\"direction\":3,\"pauseTime\":30}}," +
            "{\"winderId\":\"W-2\",\"name\":\"Safe\"}]", Context.ListWinderResponse)!;

        Assert.Collection(winders,
            w => Assert.Equivalent(new WinderResponse { WinderId = "W-1", Name = "Desk", WatchId = 12, WindingData = new WindingDataResponse { IsWinding = true, TurnsPerDay = 650, Direction = Direction.Both, PauseTime = 30 } }, w),
            w => Assert.Equivalent(new WinderResponse { WinderId = "W-2", Name = "Safe" }, w));
        // The two missing keys leave null, not 0 or an empty WindingDataResponse.
        Assert.Null(winders[1].WatchId);
        Assert.Null(winders[1].WindingData);

        // This list is read on its own rather than nested in a winder, and each element leaves out
        // different keys.
        var data = JsonSerializer.Deserialize("[{\"turnsPerDay\":800,\"direction\":1},{\"isWinding\":true,\"direction\":2,\"pauseTime\":15}]", Context.ListWindingDataResponse)!;

        Assert.Collection(data,
            d => Assert.Equivalent(new WindingDataResponse { TurnsPerDay = 800, Direction = Direction.Left }, d),
            d => Assert.Equivalent(new WindingDataResponse { IsWinding = true, Direction = Direction.Right, PauseTime = 15 }, d));
    }

    [Fact]
    public void Firmware_ReplyIsReadAndWritten()
    {
        // Reading and writing this same string back only works if the writer emits the keys in
        // exactly this order.
        const string json = "{\"currentFirmware\":\"1.4.2\",\"availableFirmware\":\"1.5.0\",\"updatable\":true}";

        var firmware = JsonSerializer.Deserialize(json, Context.FirmwareResponse)!;

        Assert.Equal(("1.4.2", "1.5.0", true), (firmware.CurrentFirmware, firmware.AvailableFirmware, firmware.Updatable));
        Assert.Equal(json, JsonSerializer.Serialize(firmware, Context.FirmwareResponse));
    }

    [Fact]
    public void Statistics_AreReadAndWrittenBackUnchanged()
    {
        // The second entry leaves out measuringAngle, measuredAngle, measuredBph and pause, so
        // they read as 0 and are left out again on write. Its createdAt has no offset, so it is
        // written back without a Z. The empty ticTac array is not null, so it is kept.
        const string json =
            "[{\"actualTurnDirection\":1,\"leftTurn\":320,\"rightTurn\":12,\"measuringAngle\":270,\"measuredAngle\":265,\"measuredBph\":28802," +
            "\"beatError\":0.4,\"accuracy\":-3,\"pause\":30,\"createdAt\":\"2024-03-05T08:30:15Z\",\"ticTac\":[118,121,119]}," +
            "{\"actualTurnDirection\":3,\"leftTurn\":50,\"rightTurn\":50,\"beatError\":1.25,\"accuracy\":7,\"createdAt\":\"2024-03-06T09:00:00\",\"ticTac\":[]}]";

        var statistics = JsonSerializer.Deserialize(json, Context.ListStatisticResponse)!;

        Assert.Equal(2, statistics.Count);
        // BeatError is a float, so 0.4 is compared as 0.4f rather than as a double.
        Assert.Equal(0.4f, statistics[0].BeatError);
        Assert.Equal(new[] { 118, 121, 119 }, statistics[0].TicTac);
        Assert.Equal(new DateTime(2024, 3, 5, 8, 30, 15, DateTimeKind.Utc), statistics[0].CreatedAt);
        // Direction 3 reads as Direction.Both.
        Assert.Equal(Direction.Both, statistics[1].ActualTurnDirection);
        // Byte-for-byte equality proves that both time forms, the float and the empty array are
        // written back as they were read.
        Assert.Equal(json, JsonSerializer.Serialize(statistics, Context.ListStatisticResponse));
    }

    [Fact]
    public void UserManagement_ListKeepsTheLockout()
    {
        // The first user has no lockoutEnd key and the second has no emailConfirmed key, so their
        // values are null and false.
        const string json =
            "[{\"id\":\"u1\",\"email\":\"ann@example.org\",\"firstName\":\"Ann\",\"lastName\":\"Lee\",\"roleName\":\"Admin\",\"emailConfirmed\":true}," +
            "{\"id\":\"u2\",\"email\":\"bo@example.org\",\"firstName\":\"Bo\",\"lastName\":\"Ek\",\"roleName\":\"User\",\"lockoutEnd\":\"2025-01-31T23:00:00+02:00\"}]";

        var users = JsonSerializer.Deserialize(json, Context.ListUserManagementResponse)!;

        // The cast gives the tuple a DateTimeOffset? element, so the missing lockout compares as
        // null.
        Assert.Equal(("u1", "Admin", true, (DateTimeOffset?)null), (users[0].Id, users[0].RoleName, users[0].EmailConfirmed, users[0].LockoutEnd));
        Assert.Equal(("u2", "User", false), (users[1].Id, users[1].RoleName, users[1].EmailConfirmed));
        // DateTimeOffset equality compares instants, so this alone would also accept the same
        // moment at another offset.
        Assert.Equal(new DateTimeOffset(2025, 1, 31, 23, 0, 0, TimeSpan.FromHours(2)), users[1].LockoutEnd);
        // The exact string keeps the +02:00 offset, which the instant comparison above cannot see.
        Assert.Equal(json, JsonSerializer.Serialize(users, Context.ListUserManagementResponse));
    }

    [Fact]
    public void PlainStrings_AreReadAndWritten()
    {
        // A bare string is served as its own entry and written as a quoted JSON string.
        Assert.Equal("\"W-1\"", JsonSerializer.Serialize("W-1", Context.String));
        Assert.Equal("W-1", JsonSerializer.Deserialize("\"W-1\"", Context.String));

        // A null element inside the list is kept rather than dropped.
        var names = JsonSerializer.Deserialize("[\"Admin\",\"User\",null]", Context.ListString)!;

        Assert.Equal(new[] { "Admin", "User", null }, names);
        Assert.Equal("[\"Admin\",\"User\",null]", JsonSerializer.Serialize(names, Context.ListString));
    }

    [Fact]
    public void Context_ServesItsEntriesAsAResolver()
    {
        // GetTypeInfo hands back the very instance that the typed property exposes, not a new one.
        Assert.Same(Context.ListWatchResponse, Context.GetTypeInfo(typeof(List<WatchResponse>)));

        // A caller's own options with the context as resolver: the caller's (default) naming applies.
        var options = new JsonSerializerOptions { TypeInfoResolver = Context };
        // Name is left null and the winding data holds defaults, so the output below shows whether
        // defaults are skipped.
        var winders = new List<WinderResponse> { new() { WinderId = "W-1", WatchId = 3, WindingData = new() { TurnsPerDay = 650 } } };

        string json = JsonSerializer.Serialize(winders, options);

        // Keys keep the member names as declared, and Name null, IsWinding false, Direction 0 and
        // PauseTime 0 are all written. The caller's options have no naming policy or ignore rule,
        // so the context's own ones do not apply.
        Assert.Equal("[{\"WinderId\":\"W-1\",\"Name\":null,\"WatchId\":3,\"WindingData\":{\"IsWinding\":false,\"TurnsPerDay\":650,\"Direction\":0,\"PauseTime\":0}}]", json);
        Assert.Equivalent(winders, JsonSerializer.Deserialize<List<WinderResponse>>(json, options));
        // Through the resolver interface, the returned type info is bound to the options that were
        // passed in, not to the context's own.
        Assert.Same(options, ((IJsonTypeInfoResolver)Context).GetTypeInfo(typeof(HashDto), options)!.Options);
    }
}
