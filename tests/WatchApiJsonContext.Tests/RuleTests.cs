/*
 * Checks rules that hold across every entry the WatchApiJsonContext serves. A second context built
 * from the same settings plus an encoder forces the metadata path, and its output is compared with
 * the default fast path for one fully set value of each of the 36 entries. Other tests cover
 * default members left out on write and read back as defaults, look-alike keys such as leftTurn
 * and leftTurns landing on different members, GetTypeInfo answering only the listed types, and
 * converters in the caller's options taking over from the generated metadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using WELDAVIA.WatchWinder.Types;
using WELDAVIA.WatchWinder.Types.Dtos;
using WELDAVIA.WatchWinder.Types.Requests;
using WELDAVIA.WatchWinder.Types.Responses;
using WELDAVIA.WatchWinder.Types.SerializerContexts;
using Xunit;

namespace WatchApiJsonContextTests;

public class RuleTests
{
    /// <summary>
    /// This is the same shared default instance that the other tests use; it serves the fast-path
    /// side of each comparison.
    /// </summary>
    private static readonly WatchApiJsonContext Context = WatchApiJsonContext.Default;

    // The context's own settings plus an explicit encoder: the output is the same, but the
    // serializer no longer takes the fast-path writers and goes through the metadata instead.
    private static readonly WatchApiJsonContext MetadataContext = new(new JsonSerializerOptions
    {
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault,
        IgnoreReadOnlyFields = true,
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        Encoder = JavaScriptEncoder.Default,
    });

    /// <summary>
    /// Every member holds a non-default value, so no key is dropped when this is written; it is
    /// reused inside Entries and in the lists.
    /// </summary>
    private static readonly WatchResponse Watch = new() { Id = 4, Brand = "Oris", Model = "Aquis", Movement = "733", Bph = 28800, LiftAngle = 50, TurnsPerDay = 800, Direction = Direction.Right, IsCustom = true };
    private static readonly WindingDataResponse Winding = new() { IsWinding = true, TurnsPerDay = 650, Direction = Direction.Both, PauseTime = 30 };
    private static readonly WinderResponse Winder = new() { WinderId = "W-1", Name = "Desk", WatchId = 4, WindingData = Winding };
    /// <summary>
    /// TicTac has two items rather than being empty.
    /// </summary>
    private static readonly StatisticResponse Statistic = new() { ActualTurnDirection = Direction.Left, LeftTurn = 320, RightTurn = 12, MeasuringAngle = 270, MeasuredAngle = 265, MeasuredBph = 28802, BeatError = 0.4f, Accuracy = -3, Pause = 30, CreatedAt = new DateTime(2024, 3, 5, 8, 30, 15, DateTimeKind.Utc), TicTac = [118, 121] };
    /// <summary>
    /// LockoutEnd carries a +2 hour offset, and Entries also reuses it for the DateTimeOffset and
    /// DateTimeOffset? entries.
    /// </summary>
    private static readonly UserManagementResponse User = new() { Id = "u1", Email = "ann@example.org", FirstName = "Ann", LastName = "Lee", RoleName = "Admin", EmailConfirmed = true, LockoutEnd = new DateTimeOffset(2025, 1, 31, 23, 0, 0, TimeSpan.FromHours(2)) };

    // One fully set value for each of the 36 entries that GetTypeInfo answers.
    private static readonly (Type Type, object Value)[] Entries =
    [
        (typeof(string), "text"), (typeof(Status), Status.Paused), (typeof(Direction), Direction.Right), (typeof(int), 42),
        (typeof(WinderAction), WinderAction.Measure), (typeof(bool), true), (typeof(DateTime), Statistic.CreatedAt),
        (typeof(float), 1.5f), (typeof(int[]), new[] { 1, 2 }), (typeof(DateTimeOffset), User.LockoutEnd!.Value),
        (typeof(DateTimeOffset?), User.LockoutEnd!.Value), (typeof(int?), 0),
        (typeof(DevicesStatusDto), new DevicesStatusDto
        {
            DeviceId = "ww-01", Firmware = "1.4.2", Status = Status.Winding, Hardware = "hw3", Box = "box-9", TurnDirection = Direction.Left,
            Bpm = 21600, Temperature = 21, Accuracy = 2, MeasuredBph = 21602, BeatError = 1, ActualTurnDirection = Direction.Right, TurnsPerDay = 650,
            LiftAngle = 53, PauseTime = 30, Action = WinderAction.Start, LeftTurn = 5, RightTurn = 6, MeasuredAngle = 265, MeasuringAngle = 270, WatchId = 7,
        }),
        (typeof(HashDto), new HashDto { Hash = "9f86d08" }),
        (typeof(ProfileDto), new ProfileDto { Email = "a@b.c", Password = "p", ConfirmPassword = "p" }),
        (typeof(UpdateWindingDto), new UpdateWindingDto { WinderId = "W-1", IsWinding = true }),
        (typeof(AddWatchRequest), new AddWatchRequest { Brand = "Tudor", Model = "BB58" }),
        (typeof(EmailCredentialRequest), new EmailCredentialRequest { Email = "a@b.c" }),
        (typeof(LoginRequest), new LoginRequest { Email = "a@b.c", Password = "p" }),
        (typeof(RegistrationsRequest), new RegistrationsRequest { FirstName = "Ann", LastName = "Lee", Email = "a@b.c", Password = "p", ConfirmPassword = "p" }),
        (typeof(WindingUpdateRequest), new WindingUpdateRequest { UserWatchId = 12, UpdatedAction = WinderAction.Stop }),
        (typeof(CreateWatchRequest), new CreateWatchRequest { Brand = "Seiko", Model = "SKX007", Movement = "7S26", Bph = 21600, LiftAngle = 53, TurnsPerDay = 650, Direction = Direction.Both }),
        (typeof(CreateWinderRequest), new CreateWinderRequest { WinderId = "W-1", Name = "Desk" }),
        (typeof(FirmwareResponse), new FirmwareResponse { CurrentFirmware = "1.4", AvailableFirmware = "1.5", Updatable = true }),
        (typeof(LoginResponse), new LoginResponse { Name = "Ann", Token = "t", RefreshToken = "r", ExpirationDate = new DateTime(2024, 1, 31, 8, 0, 0) }),
        (typeof(StatisticResponse), Statistic), (typeof(UserManagementResponse), User), (typeof(WatchResponse), Watch),
        (typeof(WindingDataResponse), Winding), (typeof(WinderResponse), Winder),
        (typeof(List<WatchResponse>), new List<WatchResponse> { Watch, Watch }),
        (typeof(List<WinderResponse>), new List<WinderResponse> { Winder, new() { WinderId = "W-2" } }),
        (typeof(List<WindingDataResponse>), new List<WindingDataResponse> { Winding, Winding }),
        (typeof(List<StatisticResponse>), new List<StatisticResponse> { Statistic, Statistic }),
        (typeof(List<UserManagementResponse>), new List<UserManagementResponse> { User, User }),
        (typeof(List<string>), new List<string> { "Admin", "User" }),
    ];

    [Fact]
    public void EveryEntry_FastPathAndMetadataWriteTheSame_AndReadBack()
    {
        // If a type is listed twice or dropped, the count is no longer 36 and the test fails here,
        // before any comparison.
        Assert.Equal(36, Entries.Select(e => e.Type).Distinct().Count());

        foreach (var (type, value) in Entries)
        {
            // Passing the context as the options-free resolver lets the serializer pick the entry
            // for the given runtime type.
            string json = JsonSerializer.Serialize(value, type, Context);

            // The metadata path must give the same string as the fast path.
            Assert.Equal(json, JsonSerializer.Serialize(value, type, MetadataContext));
            // Only objects are counted; strings, numbers, enums and arrays are skipped.
            if (json.StartsWith('{'))
            {
                // A fully set value carries every member, so every key is written.
                Assert.Equal(type.GetProperties().Length, JsonDocument.Parse(json).RootElement.EnumerateObject().Count());
            }

            // Reading the JSON back and writing it again must give the same string on both paths,
            // so nothing is lost on a read.
            Assert.Equal(json, JsonSerializer.Serialize(JsonSerializer.Deserialize(json, type, Context), type, Context));
            Assert.Equal(json, JsonSerializer.Serialize(JsonSerializer.Deserialize(json, type, MetadataContext), type, MetadataContext));
        }
    }

    [Fact]
    public void Defaults_AreLeftOutWhenWritten_AndMissingKeysReadAsDefaults()
    {
        // Each rule below is run on both the fast path and the metadata path.
        foreach (var context in new[] { Context, MetadataContext })
        {
            // A new object holds only defaults: zeros, false, null, Status.Default, Direction.None, WinderAction.None.
            foreach (var (type, _) in Entries.Where(e => e.Type.Assembly == typeof(HashDto).Assembly && e.Type.IsClass))
            {
                // The filter keeps only the classes from the Types assembly; enums are not
                // classes, and string and List come from other assemblies. Activator needs their
                // parameterless constructors. Every member of the new object is default, so the
                // result is an empty object.
                Assert.Equal("{}", JsonSerializer.Serialize(Activator.CreateInstance(type), type, context));
            }

            // A nullable member holding 0 is not its default (null), so it is written.
            Assert.Equal("{\"watchId\":0}", JsonSerializer.Serialize(new WinderResponse { WatchId = 0 }, context.WinderResponse));
            // An empty array is not null, so it is kept.
            Assert.Equal("{\"ticTac\":[]}", JsonSerializer.Serialize(new StatisticResponse { TicTac = [] }, context.StatisticResponse));
            // An empty list is written as an empty array.
            Assert.Equal("[]", JsonSerializer.Serialize(new List<WinderResponse>(), context.ListWinderResponse));
            // A null root is written as null, not as an empty object.
            Assert.Equal("null", JsonSerializer.Serialize(null, context.WatchResponse));
            // A null element inside a list is written as null.
            Assert.Equal("[null]", JsonSerializer.Serialize(new List<WatchResponse> { null! }, context.ListWatchResponse));
        }

        // The missing updatable key is read as false.
        Assert.False(JsonSerializer.Deserialize("{\"currentFirmware\":\"1.4\"}", Context.FirmwareResponse)!.Updatable);

        var login = JsonSerializer.Deserialize("{\"token\":\"t\",\"refreshToken\":\"r\"}", Context.LoginResponse)!;

        // The missing expirationDate leaves the default DateTime.
        Assert.Equal(default, login.ExpirationDate);
        // The default date read in is left out again when written back.
        Assert.Equal("{\"token\":\"t\",\"refreshToken\":\"r\"}", JsonSerializer.Serialize(login, Context.LoginResponse));
    }

    [Fact]
    public void SingularAndPluralKeys_BelongToDifferentMembers()
    {
        // For DevicesStatusDto the keys are leftTurns, measdAngle and watchName, which give 5, 265
        // and 7. The singular keys are not its keys and are skipped.
        var report = JsonSerializer.Deserialize("{\"leftTurn\":1,\"leftTurns\":5,\"measuredAngle\":2,\"measdAngle\":265,\"watchId\":3,\"watchName\":7}", Context.DevicesStatusDto)!;
        // StatisticResponse takes the opposite spelling: leftTurn, measuredAngle and
        // measuringAngle give 1, 2 and 8, while leftTurns, measdAngle and measAngle are skipped.
        var statistic = JsonSerializer.Deserialize("{\"leftTurns\":5,\"leftTurn\":1,\"measdAngle\":265,\"measuredAngle\":2,\"measAngle\":9,\"measuringAngle\":8}", Context.StatisticResponse)!;
        // WinderResponse reads watchId (3) and skips watchName.
        var winder = JsonSerializer.Deserialize("{\"watchName\":7,\"watchId\":3}", Context.WinderResponse)!;

        Assert.Equal((5, 265, 7), (report.LeftTurn, report.MeasuredAngle, report.WatchId));
        Assert.Equal((1, 2, 8), (statistic.LeftTurn, statistic.MeasuredAngle, statistic.MeasuringAngle));
        Assert.Equal(3, winder.WatchId);
        // The keys come out in the type's own order, measuringAngle before measuredAngle, not in
        // the order they were read.
        Assert.Equal("{\"leftTurn\":1,\"measuringAngle\":8,\"measuredAngle\":2}", JsonSerializer.Serialize(statistic, Context.StatisticResponse));
        Assert.Equal("{\"watchId\":3}", JsonSerializer.Serialize(winder, Context.WinderResponse));
    }

    [Fact]
    public void GetTypeInfo_AnswersExactlyTheListedTypes_ThroughEitherPath()
    {
        IJsonTypeInfoResolver resolver = Context;
        var options = new JsonSerializerOptions { TypeInfoResolver = Context };

        // List<int> and long get null even though int is served, because only the listed types are
        // answered.
        Assert.Null(Context.GetTypeInfo(typeof(List<int>)));
        Assert.Null(resolver.GetTypeInfo(typeof(List<int>), options));
        Assert.Null(Context.GetTypeInfo(typeof(long)));
        foreach (var (type, _) in Entries)
        {
            // Each listed type must be answered by both the direct call and the interface call,
            // and the returned info must be for that same type.
            Assert.Equal(type, Context.GetTypeInfo(type)!.Type);
            Assert.Equal(type, resolver.GetTypeInfo(type, options)!.Type);
        }
    }

    [Fact]
    public void ConvertersACallerRegisters_ReplaceTheMetadata_FirstOneWins_AndANullFactoryFails()
    {
        // These options set camel-case only, with no ignore rule, so default members are written
        // here.
        var context = new WatchApiJsonContext(new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            Converters = { new PrefixedHashConverter("first:"), new PrefixedHashConverter("second:") },
        });

        // Both converters claim HashDto; the first one registered is the one used, so the prefix
        // is first:.
        Assert.Equal("\"first:9f86d08\"", JsonSerializer.Serialize(new HashDto { Hash = "9f86d08" }, context.HashDto));
        Assert.Equal("9f86d08", JsonSerializer.Deserialize("\"first:9f86d08\"", context.HashDto)!.Hash);
        // The HashDto converters do not touch ProfileDto, which still goes through its metadata,
        // and without an ignore rule its null members are written.
        Assert.Equal("{\"email\":\"a@b.c\",\"password\":null,\"confirmPassword\":null}", JsonSerializer.Serialize(new ProfileDto { Email = "a@b.c" }, context.ProfileDto));

        // Building the context does not fail yet; the factory is only consulted when the entry is
        // first requested.
        var broken = new WatchApiJsonContext(new JsonSerializerOptions { Converters = { new NullHashConverterFactory() } });

        // Reading the HashDto property is what asks the factory for a converter and throws.
        var error = Assert.Throws<InvalidOperationException>(() => broken.HashDto);
        // The message names the factory that returned null.
        Assert.Contains(typeof(NullHashConverterFactory).FullName!, error.Message);
    }

    /// <summary>
    /// Writes a HashDto as a bare string with the prefix in front, in place of an object.
    /// </summary>
    private sealed class PrefixedHashConverter(string prefix) : JsonConverter<HashDto>
    {
        /// <summary>
        /// Drops as many leading characters as the prefix has, without checking them:
        /// "first:9f86d08" minus 6 gives "9f86d08".
        /// </summary>
        public override HashDto Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
            new() { Hash = reader.GetString()!.Substring(prefix.Length) };

        public override void Write(Utf8JsonWriter writer, HashDto value, JsonSerializerOptions options) =>
            writer.WriteStringValue(prefix + value.Hash);
    }

    /// <summary>
    /// Claims HashDto in CanConvert, so it is chosen for that type, but then yields no converter.
    /// </summary>
    private sealed class NullHashConverterFactory : JsonConverterFactory
    {
        public override bool CanConvert(Type typeToConvert) => typeToConvert == typeof(HashDto);

        public override JsonConverter? CreateConverter(Type typeToConvert, JsonSerializerOptions options) => null;
    }
}
