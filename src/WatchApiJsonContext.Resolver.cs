/*
 * Maps the watch-winder API's request, response, DTO, list, enum and scalar types to
 * System.Text.Json contract metadata, looked up by exact Type. The attributes name the root types.
 * The public properties build a JsonTypeInfo on first access against the context's Options and
 * keep it. The GetTypeInfo override sends each listed Type to one of those cached properties. The
 * explicit IJsonTypeInfoResolver method walks the same list but builds new, still-mutable metadata
 * against the caller's options and keeps nothing; both chains return null for any type they do not
 * list.
 */
#nullable enable
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS8602 // Dereference of a possibly null reference
#pragma warning disable CS8604 // Possible null reference argument for parameter
#pragma warning disable CS8625 // Cannot convert null literal to non-nullable reference type.
#pragma warning disable CS8631 // The type cannot be used as type parameter in the generic type or method
#pragma warning disable CS8670 // Object or collection initializer implicitly dereferences possibly null member
namespace WELDAVIA.WatchWinder.Types.SerializerContexts
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using Dtos;
    using Requests;
    using Responses;

    // Each attribute registers one root type with this serializer context. A closed generic list
    // is its own root, so List<WatchResponse> has an entry apart from WatchResponse. Registering a
    // type here does not by itself make this code hand out its metadata: each type needs a
    // matching branch in both GetTypeInfo chains below.
    [JsonSerializable(typeof(string))]
    [JsonSerializable(typeof(global::WELDAVIA.WatchWinder.Types.Dtos.DevicesStatusDto))]
    [JsonSerializable(typeof(global::WELDAVIA.WatchWinder.Types.Dtos.HashDto))]
    [JsonSerializable(typeof(global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto))]
    [JsonSerializable(typeof(global::WELDAVIA.WatchWinder.Types.Dtos.UpdateWindingDto))]
    [JsonSerializable(typeof(global::WELDAVIA.WatchWinder.Types.Requests.AddWatchRequest))]
    [JsonSerializable(typeof(global::WELDAVIA.WatchWinder.Types.Requests.EmailCredentialRequest))]
    [JsonSerializable(typeof(global::WELDAVIA.WatchWinder.Types.Requests.LoginRequest))]
    [JsonSerializable(typeof(global::WELDAVIA.WatchWinder.Types.Requests.RegistrationsRequest))]
    [JsonSerializable(typeof(global::WELDAVIA.WatchWinder.Types.Requests.WindingUpdateRequest))]
    [JsonSerializable(typeof(global::WELDAVIA.WatchWinder.Types.Requests.CreateWatchRequest))]
    [JsonSerializable(typeof(global::WELDAVIA.WatchWinder.Types.Requests.CreateWinderRequest))]
    [JsonSerializable(typeof(global::WELDAVIA.WatchWinder.Types.Responses.FirmwareResponse))]
    [JsonSerializable(typeof(global::WELDAVIA.WatchWinder.Types.Responses.LoginResponse))]
    [JsonSerializable(typeof(global::WELDAVIA.WatchWinder.Types.Responses.StatisticResponse))]
    [JsonSerializable(typeof(global::WELDAVIA.WatchWinder.Types.Responses.UserManagementResponse))]
    [JsonSerializable(typeof(global::WELDAVIA.WatchWinder.Types.Responses.WatchResponse))]
    [JsonSerializable(typeof(global::WELDAVIA.WatchWinder.Types.Responses.WinderResponse))]
    [JsonSerializable(typeof(global::WELDAVIA.WatchWinder.Types.Responses.WindingDataResponse))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::WELDAVIA.WatchWinder.Types.Responses.WatchResponse>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::WELDAVIA.WatchWinder.Types.Responses.WinderResponse>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::WELDAVIA.WatchWinder.Types.Responses.WindingDataResponse>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::WELDAVIA.WatchWinder.Types.Responses.StatisticResponse>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::WELDAVIA.WatchWinder.Types.Responses.UserManagementResponse>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<string>))]
    public sealed partial class WatchApiJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        // Serializer defaults for this context. WhenWritingDefault drops any property that holds
        // its type's default on write, so an int of 0, a bool of false or a null string is omitted
        // rather than written. Get-only properties are still written, because
        // IgnoreReadOnlyProperties is false, while fields are not serialized at all. CamelCase
        // turns a CLR name such as WatchName into watchName, and output is compact with no
        // indentation.
        private static JsonSerializerOptions s_defaultOptions { get; } = new() { DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault, IgnoreReadOnlyFields = true, IgnoreReadOnlyProperties = false, IncludeFields = false, WriteIndented = false, PropertyNamingPolicy = JsonNamingPolicy.CamelCase };
        // Each name is encoded once, when the type is initialized, into JsonEncodedText, so a
        // writer can emit it without escaping it again on every write. The text is fixed exactly
        // as written and never passes through the naming policy above.
        private static readonly JsonEncodedText PropName_deviceId = JsonEncodedText.Encode("deviceId");
        private static readonly JsonEncodedText PropName_fwId = JsonEncodedText.Encode("fwId");
        private static readonly JsonEncodedText PropName_status = JsonEncodedText.Encode("status");
        private static readonly JsonEncodedText PropName_hwId = JsonEncodedText.Encode("hwId");
        private static readonly JsonEncodedText PropName_boxId = JsonEncodedText.Encode("boxId");
        private static readonly JsonEncodedText PropName_direction = JsonEncodedText.Encode("direction");
        private static readonly JsonEncodedText PropName_bpm = JsonEncodedText.Encode("bpm");
        private static readonly JsonEncodedText PropName_temperature = JsonEncodedText.Encode("temperature");
        private static readonly JsonEncodedText PropName_acc = JsonEncodedText.Encode("acc");
        // measd_bpm, beat_err and act_direction are snake case while the names around them are
        // camel case. Because the encoded text is literal, they keep their underscores, and any
        // change to the spelling changes the JSON text itself.
        private static readonly JsonEncodedText PropName_measd_bpm = JsonEncodedText.Encode("measd_bpm");
        private static readonly JsonEncodedText PropName_beat_err = JsonEncodedText.Encode("beat_err");
        private static readonly JsonEncodedText PropName_act_direction = JsonEncodedText.Encode("act_direction");
        private static readonly JsonEncodedText PropName_turnsPerDay = JsonEncodedText.Encode("turnsPerDay");
        private static readonly JsonEncodedText PropName_liftAngle = JsonEncodedText.Encode("liftAngle");
        private static readonly JsonEncodedText PropName_pauseTime = JsonEncodedText.Encode("pauseTime");
        private static readonly JsonEncodedText PropName_action = JsonEncodedText.Encode("action");
        private static readonly JsonEncodedText PropName_leftTurns = JsonEncodedText.Encode("leftTurns");
        private static readonly JsonEncodedText PropName_rightTurns = JsonEncodedText.Encode("rightTurns");
        // measdAngle and measAngle differ by one letter, like measuringAngle and measuredAngle
        // further down; all four are separate entries and must not be merged.
        private static readonly JsonEncodedText PropName_measdAngle = JsonEncodedText.Encode("measdAngle");
        private static readonly JsonEncodedText PropName_measAngle = JsonEncodedText.Encode("measAngle");
        private static readonly JsonEncodedText PropName_watchName = JsonEncodedText.Encode("watchName");
        private static readonly JsonEncodedText PropName_hash = JsonEncodedText.Encode("hash");
        private static readonly JsonEncodedText PropName_email = JsonEncodedText.Encode("email");
        private static readonly JsonEncodedText PropName_password = JsonEncodedText.Encode("password");
        private static readonly JsonEncodedText PropName_confirmPassword = JsonEncodedText.Encode("confirmPassword");
        private static readonly JsonEncodedText PropName_winderId = JsonEncodedText.Encode("winderId");
        private static readonly JsonEncodedText PropName_isWinding = JsonEncodedText.Encode("isWinding");
        private static readonly JsonEncodedText PropName_brand = JsonEncodedText.Encode("brand");
        private static readonly JsonEncodedText PropName_model = JsonEncodedText.Encode("model");
        private static readonly JsonEncodedText PropName_firstName = JsonEncodedText.Encode("firstName");
        private static readonly JsonEncodedText PropName_lastName = JsonEncodedText.Encode("lastName");
        private static readonly JsonEncodedText PropName_userWatchId = JsonEncodedText.Encode("userWatchId");
        private static readonly JsonEncodedText PropName_updatedAction = JsonEncodedText.Encode("updatedAction");
        private static readonly JsonEncodedText PropName_movement = JsonEncodedText.Encode("movement");
        private static readonly JsonEncodedText PropName_bph = JsonEncodedText.Encode("bph");
        private static readonly JsonEncodedText PropName_name = JsonEncodedText.Encode("name");
        private static readonly JsonEncodedText PropName_currentFirmware = JsonEncodedText.Encode("currentFirmware");
        private static readonly JsonEncodedText PropName_availableFirmware = JsonEncodedText.Encode("availableFirmware");
        private static readonly JsonEncodedText PropName_updatable = JsonEncodedText.Encode("updatable");
        private static readonly JsonEncodedText PropName_token = JsonEncodedText.Encode("token");
        private static readonly JsonEncodedText PropName_refreshToken = JsonEncodedText.Encode("refreshToken");
        private static readonly JsonEncodedText PropName_expirationDate = JsonEncodedText.Encode("expirationDate");
        private static readonly JsonEncodedText PropName_actualTurnDirection = JsonEncodedText.Encode("actualTurnDirection");
        // leftTurn and rightTurn differ from leftTurns and rightTurns above only by the trailing
        // s; each spelling is its own entry.
        private static readonly JsonEncodedText PropName_leftTurn = JsonEncodedText.Encode("leftTurn");
        private static readonly JsonEncodedText PropName_rightTurn = JsonEncodedText.Encode("rightTurn");
        private static readonly JsonEncodedText PropName_measuringAngle = JsonEncodedText.Encode("measuringAngle");
        private static readonly JsonEncodedText PropName_measuredAngle = JsonEncodedText.Encode("measuredAngle");
        private static readonly JsonEncodedText PropName_measuredBph = JsonEncodedText.Encode("measuredBph");
        private static readonly JsonEncodedText PropName_beatError = JsonEncodedText.Encode("beatError");
        private static readonly JsonEncodedText PropName_accuracy = JsonEncodedText.Encode("accuracy");
        private static readonly JsonEncodedText PropName_pause = JsonEncodedText.Encode("pause");
        private static readonly JsonEncodedText PropName_createdAt = JsonEncodedText.Encode("createdAt");
        private static readonly JsonEncodedText PropName_ticTac = JsonEncodedText.Encode("ticTac");
        private static readonly JsonEncodedText PropName_id = JsonEncodedText.Encode("id");
        private static readonly JsonEncodedText PropName_roleName = JsonEncodedText.Encode("roleName");
        private static readonly JsonEncodedText PropName_emailConfirmed = JsonEncodedText.Encode("emailConfirmed");
        private static readonly JsonEncodedText PropName_lockoutEnd = JsonEncodedText.Encode("lockoutEnd");
        private static readonly JsonEncodedText PropName_isCustom = JsonEncodedText.Encode("isCustom");
        private static readonly JsonEncodedText PropName_watchId = JsonEncodedText.Encode("watchId");
        private static readonly JsonEncodedText PropName_windingData = JsonEncodedText.Encode("windingData");

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Requests.EmailCredentialRequest> EmailCredentialRequest => _EmailCredentialRequest ??= Create_EmailCredentialRequest(Options, makeReadOnly: true);

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Requests.LoginRequest> LoginRequest => _LoginRequest ??= Create_LoginRequest(Options, makeReadOnly: true);

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Requests.RegistrationsRequest> RegistrationsRequest => _RegistrationsRequest ??= Create_RegistrationsRequest(Options, makeReadOnly: true);

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Requests.WindingUpdateRequest> WindingUpdateRequest => _WindingUpdateRequest ??= Create_WindingUpdateRequest(Options, makeReadOnly: true);

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Requests.CreateWatchRequest> CreateWatchRequest => _CreateWatchRequest ??= Create_CreateWatchRequest(Options, makeReadOnly: true);

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Requests.CreateWinderRequest> CreateWinderRequest => _CreateWinderRequest ??= Create_CreateWinderRequest(Options, makeReadOnly: true);

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Responses.FirmwareResponse> FirmwareResponse => _FirmwareResponse ??= Create_FirmwareResponse(Options, makeReadOnly: true);

        // The first read builds this metadata against Options and stores it through ??=, and later
        // reads return that same read-only instance. It is kept apart from the nullable form
        // below, because DateTimeOffset and DateTimeOffset? are different Types.
        public JsonTypeInfo<global::System.DateTimeOffset> DateTimeOffset => _DateTimeOffset ??= Create_DateTimeOffset(Options, makeReadOnly: true);

        // Only this nullable form can carry a JSON null. The cached chain returns it for
        // typeof(DateTimeOffset?) and never for the plain struct.
        public JsonTypeInfo<global::System.DateTimeOffset?> NullableDateTimeOffset => _NullableDateTimeOffset ??= Create_NullableDateTimeOffset(Options, makeReadOnly: true);

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Responses.UserManagementResponse> UserManagementResponse => _UserManagementResponse ??= Create_UserManagementResponse(Options, makeReadOnly: true);

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Responses.WatchResponse> WatchResponse => _WatchResponse ??= Create_WatchResponse(Options, makeReadOnly: true);

        // Same lazy, cached pattern for int?. Because int? and int are distinct Types, a lookup
        // for typeof(int) never lands here, and a lookup for typeof(int?) never lands on Int32.
        public JsonTypeInfo<int?> NullableInt32 => _NullableInt32 ??= Create_NullableInt32(Options, makeReadOnly: true);

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Responses.WindingDataResponse> WindingDataResponse => _WindingDataResponse ??= Create_WindingDataResponse(Options, makeReadOnly: true);

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Responses.WinderResponse> WinderResponse => _WinderResponse ??= Create_WinderResponse(Options, makeReadOnly: true);

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::System.Collections.Generic.List<global::WELDAVIA.WatchWinder.Types.Responses.WatchResponse>> ListWatchResponse => _ListWatchResponse ??= Create_ListWatchResponse(Options, makeReadOnly: true);

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::System.Collections.Generic.List<global::WELDAVIA.WatchWinder.Types.Responses.WinderResponse>> ListWinderResponse => _ListWinderResponse ??= Create_ListWinderResponse(Options, makeReadOnly: true);

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::System.Collections.Generic.List<global::WELDAVIA.WatchWinder.Types.Responses.WindingDataResponse>> ListWindingDataResponse => _ListWindingDataResponse ??= Create_ListWindingDataResponse(Options, makeReadOnly: true);

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::System.Collections.Generic.List<global::WELDAVIA.WatchWinder.Types.Responses.StatisticResponse>> ListStatisticResponse => _ListStatisticResponse ??= Create_ListStatisticResponse(Options, makeReadOnly: true);

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::System.Collections.Generic.List<global::WELDAVIA.WatchWinder.Types.Responses.UserManagementResponse>> ListUserManagementResponse => _ListUserManagementResponse ??= Create_ListUserManagementResponse(Options, makeReadOnly: true);

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::System.Collections.Generic.List<string>> ListString => _ListString ??= Create_ListString(Options, makeReadOnly: true);

        // Scans options.Converters in registration order and returns the first converter whose
        // CanConvert accepts the type, expanding a factory into the concrete converter it creates.
        // Example: with Converters holding [A, F], where A rejects the type and F is a factory
        // that accepts it, the result is F.CreateConverter(type, options). The method returns null
        // when no registered converter claims the type.
        private static JsonConverter? GetRuntimeProvidedCustomConverter(JsonSerializerOptions options, Type type)
        {
            IList<JsonConverter> converters = options.Converters;
            // Order decides precedence: if two entries both accept the type, the one added earlier
            // wins and the later one is never examined.
            for (int i = 0; i < converters.Count; i++)
            {
                JsonConverter runtimeConverter = converters[i];
                // For a factory, CanConvert only says that it can produce a converter for this
                // type, not that it is one, hence the expansion step below.
                if (runtimeConverter.CanConvert(type))
                {
                    if (runtimeConverter is JsonConverterFactory factory)
                    {
                        runtimeConverter = factory.CreateConverter(type, options);
                        // Both a null result and a factory returned by a factory leave no usable
                        // converter, so either one stops the lookup with an exception that names
                        // the factory's type.
                        if (runtimeConverter is null || runtimeConverter is JsonConverterFactory)
                        {
                            throw new InvalidOperationException($"The converter '{factory.GetType()}' cannot return null or a JsonConverterFactory instance.");
                        }
                    }

                    return runtimeConverter;
                }
            }

            return null;
        }
        // Cached lookup. The type is compared for exact equality with each listed type, and the
        // matching property is returned; that property builds its metadata once against this
        // context's Options and keeps it. Matching is by identity, not assignability, so a type
        // derived from a listed one, WatchResponse[] or IEnumerable<WatchResponse> all fall
        // through to null. Because every test is exact, the order of the branches affects only how
        // many comparisons a lookup costs, not its result.
        public override JsonTypeInfo? GetTypeInfo(Type type)
        {
            if (type == typeof(string))
            {
                return this.String;
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Dtos.DevicesStatusDto))
            {
                return this.DevicesStatusDto;
            }

            // Status, Direction and WinderAction have no attribute of their own above, yet both
            // chains answer for them like any other listed type.
            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Status))
            {
                return this.Status;
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Direction))
            {
                return this.Direction;
            }

            // int here and int? further down are separate Types with separate metadata;
            // typeof(int?) skips this branch and reaches the NullableInt32 branch.
            if (type == typeof(int))
            {
                return this.Int32;
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.WinderAction))
            {
                return this.WinderAction;
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Dtos.HashDto))
            {
                return this.HashDto;
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto))
            {
                return this.ProfileDto;
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Dtos.UpdateWindingDto))
            {
                return this.UpdateWindingDto;
            }

            // bool maps to the Boolean property because System.Boolean is the type behind the C#
            // keyword.
            if (type == typeof(bool))
            {
                return this.Boolean;
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Requests.AddWatchRequest))
            {
                return this.AddWatchRequest;
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Requests.EmailCredentialRequest))
            {
                return this.EmailCredentialRequest;
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Requests.LoginRequest))
            {
                return this.LoginRequest;
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Requests.RegistrationsRequest))
            {
                return this.RegistrationsRequest;
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Requests.WindingUpdateRequest))
            {
                return this.WindingUpdateRequest;
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Requests.CreateWatchRequest))
            {
                return this.CreateWatchRequest;
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Requests.CreateWinderRequest))
            {
                return this.CreateWinderRequest;
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Responses.FirmwareResponse))
            {
                return this.FirmwareResponse;
            }
            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Responses.LoginResponse))
            {
                return this.LoginResponse;
            }

            // DateTime and DateTimeOffset are unrelated Types, so a DateTime lookup never returns
            // DateTimeOffset metadata, or the reverse.
            if (type == typeof(global::System.DateTime))
            {
                return this.DateTime;
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Responses.StatisticResponse))
            {
                return this.StatisticResponse;
            }

            // float maps to the Single property because System.Single is the type behind the C#
            // keyword.
            if (type == typeof(float))
            {
                return this.Single;
            }

            // int[] matches only an integer array; no List<int> branch exists, so
            // typeof(List<int>) returns null.
            if (type == typeof(int[]))
            {
                return this.Int32Array;
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Responses.UserManagementResponse))
            {
                return this.UserManagementResponse;
            }

            // The nullable DateTimeOffset is tested before the plain struct. With exact
            // comparison, either order gives the same result.
            if (type == typeof(global::System.DateTimeOffset?))
            {
                return this.NullableDateTimeOffset;
            }

            if (type == typeof(global::System.DateTimeOffset))
            {
                return this.DateTimeOffset;
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Responses.WatchResponse))
            {
                return this.WatchResponse;
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Responses.WinderResponse))
            {
                return this.WinderResponse;
            }

            if (type == typeof(int?))
            {
                return this.NullableInt32;
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Responses.WindingDataResponse))
            {
                return this.WindingDataResponse;
            }

            // Each List<T> branch matches only that exact closed generic type. The element type,
            // WatchResponse here, resolves through its own branch above, and List<WinderResponse>
            // never reaches this one.
            if (type == typeof(global::System.Collections.Generic.List<global::WELDAVIA.WatchWinder.Types.Responses.WatchResponse>))
            {
                return this.ListWatchResponse;
            }

            if (type == typeof(global::System.Collections.Generic.List<global::WELDAVIA.WatchWinder.Types.Responses.WinderResponse>))
            {
                return this.ListWinderResponse;
            }

            if (type == typeof(global::System.Collections.Generic.List<global::WELDAVIA.WatchWinder.Types.Responses.WindingDataResponse>))
            {
                return this.ListWindingDataResponse;
            }

            if (type == typeof(global::System.Collections.Generic.List<global::WELDAVIA.WatchWinder.Types.Responses.StatisticResponse>))
            {
                return this.ListStatisticResponse;
            }

            if (type == typeof(global::System.Collections.Generic.List<global::WELDAVIA.WatchWinder.Types.Responses.UserManagementResponse>))
            {
                return this.ListUserManagementResponse;
            }

            // List<string> is the last listed type. A new type goes here and at the same spot in
            // the interface method below, so both chains keep listing the same types.
            if (type == typeof(global::System.Collections.Generic.List<string>))
            {
                return this.ListString;
            }

            // Null tells the caller that this context holds no metadata for the type.
            return null;
        }
        // Resolver path used when the context acts as an IJsonTypeInfoResolver, for example when
        // assigned to JsonSerializerOptions.TypeInfoResolver. It is an explicit implementation, so
        // only calls through an interface reference reach it; calling GetTypeInfo(type) on the
        // context itself goes to the cached override above. Unlike that override, it builds
        // against the options passed in rather than this context's Options and stores nothing in
        // the backing fields, so each call runs the Create_ method again.
        JsonTypeInfo? IJsonTypeInfoResolver.GetTypeInfo(Type type, JsonSerializerOptions options)
        {

            if (type == typeof(string))
            {
                // Both chains test the same 36 types in the same order, one for one, so a type
                // resolvable on one path is resolvable on the other.
                return Create_String(options, false);
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Dtos.DevicesStatusDto))
            {
                // Passing false for makeReadOnly leaves the returned metadata open to changes by
                // the caller, whereas the cached properties pass true and hand out read-only
                // instances.
                return Create_DevicesStatusDto(options, false);
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Status))
            {
                return Create_Status(options, false);
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Direction))
            {
                return Create_Direction(options, false);
            }

            if (type == typeof(int))
            {
                return Create_Int32(options, false);
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.WinderAction))
            {
                return Create_WinderAction(options, false);
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Dtos.HashDto))
            {
                return Create_HashDto(options, false);
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto))
            {
                return Create_ProfileDto(options, false);
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Dtos.UpdateWindingDto))
            {
                return Create_UpdateWindingDto(options, false);
            }

            if (type == typeof(bool))
            {
                return Create_Boolean(options, false);
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Requests.AddWatchRequest))
            {
                // AddWatchRequest is tested by exact type like every other branch; a type derived
                // from it gets null here too.
                return Create_AddWatchRequest(options, false);
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Requests.EmailCredentialRequest))
            {
                return Create_EmailCredentialRequest(options, false);
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Requests.LoginRequest))
            {
                return Create_LoginRequest(options, false);
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Requests.RegistrationsRequest))
            {
                return Create_RegistrationsRequest(options, false);
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Requests.WindingUpdateRequest))
            {
                return Create_WindingUpdateRequest(options, false);
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Requests.CreateWatchRequest))
            {
                return Create_CreateWatchRequest(options, false);
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Requests.CreateWinderRequest))
            {
                return Create_CreateWinderRequest(options, false);
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Responses.FirmwareResponse))
            {
                return Create_FirmwareResponse(options, false);
            }
            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Responses.LoginResponse))
            {
                return Create_LoginResponse(options, false);
            }

            if (type == typeof(global::System.DateTime))
            {
                return Create_DateTime(options, false);
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Responses.StatisticResponse))
            {
                return Create_StatisticResponse(options, false);
            }

            if (type == typeof(float))
            {
                return Create_Single(options, false);
            }

            if (type == typeof(int[]))
            {
                return Create_Int32Array(options, false);
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Responses.UserManagementResponse))
            {
                return Create_UserManagementResponse(options, false);
            }

            // As in the cached chain, the nullable DateTimeOffset comes first. With exact
            // comparison, swapping it with the next branch would change nothing.
            if (type == typeof(global::System.DateTimeOffset?))
            {
                return Create_NullableDateTimeOffset(options, false);
            }

            if (type == typeof(global::System.DateTimeOffset))
            {
                return Create_DateTimeOffset(options, false);
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Responses.WatchResponse))
            {
                return Create_WatchResponse(options, false);
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Responses.WinderResponse))
            {
                return Create_WinderResponse(options, false);
            }

            // int? is resolved separately from int at the top of this chain; passing typeof(int)
            // never reaches this branch.
            if (type == typeof(int?))
            {
                return Create_NullableInt32(options, false);
            }

            if (type == typeof(global::WELDAVIA.WatchWinder.Types.Responses.WindingDataResponse))
            {
                return Create_WindingDataResponse(options, false);
            }

            // The List<T> branches build list metadata against the caller's options, just as the
            // element-type branches above do for single objects.
            if (type == typeof(global::System.Collections.Generic.List<global::WELDAVIA.WatchWinder.Types.Responses.WatchResponse>))
            {
                return Create_ListWatchResponse(options, false);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::WELDAVIA.WatchWinder.Types.Responses.WinderResponse>))
            {
                return Create_ListWinderResponse(options, false);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::WELDAVIA.WatchWinder.Types.Responses.WindingDataResponse>))
            {
                return Create_ListWindingDataResponse(options, false);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::WELDAVIA.WatchWinder.Types.Responses.StatisticResponse>))
            {
                return Create_ListStatisticResponse(options, false);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::WELDAVIA.WatchWinder.Types.Responses.UserManagementResponse>))
            {
                return Create_ListUserManagementResponse(options, false);
            }

            if (type == typeof(global::System.Collections.Generic.List<string>))
            {
                return Create_ListString(options, false);
            }

            // Null means this resolver has no contract for the type; when resolvers are combined,
            // the next one in line is consulted.
            return null;
        }
    }
}
#pragma warning restore CS8631 // The type cannot be used as type parameter in the generic type or method
#pragma warning restore CS8625 // Cannot convert null literal to non-nullable reference type.
#pragma warning restore CS8604 // Possible null reference argument for parameter
#pragma warning restore CS8602 // Dereference of a possibly null reference
#pragma warning restore CS0219 // Variable is assigned but its value is never used
