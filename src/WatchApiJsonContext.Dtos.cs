/*
 * Supplies System.Text.Json source-generation metadata and direct writers for the winder's DTO and
 * request types, as one part of the WatchApiJsonContext partial class. Each public type-info
 * property builds its metadata on first read through a matching Create_ method and caches it in a
 * backing field. A Create_ method either wraps a custom converter found in the options, or builds
 * object metadata from a parameterless constructor, a deferred property initializer and a
 * SerializeHandler that writes JSON directly. The handlers emit members in a fixed order and leave
 * out null strings and any member equal to its type's default or None value, so those values never
 * appear in the written JSON.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using WELDAVIA.WatchWinder.Types.Dtos;
using WELDAVIA.WatchWinder.Types.Requests;
using WELDAVIA.WatchWinder.Types.Responses;

namespace WELDAVIA.WatchWinder.Types.SerializerContexts
{
    public sealed partial class WatchApiJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Writes a DevicesStatusDto as one JSON object without reflection, and writes a null
        /// instance as a JSON null. Strings are skipped when null, enums when equal to their named
        /// default, and ints when zero. For example, DeviceId "A", Temperature 25 and every other
        /// member null, zero or default give an object with exactly two members, the device id and
        /// then the temperature. A reader therefore cannot tell a real zero reading from one that
        /// was never set.
        /// </summary>
        private void DevicesStatusDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::WELDAVIA.WatchWinder.Types.Dtos.DevicesStatusDto? value)
        {
            // Returning right after WriteNullValue keeps WriteStartObject and WriteEndObject from
            // running for a null instance, so the writer never gets a half-built object around the
            // null.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            if (value.DeviceId != null)
            {
                writer.WriteString(PropName_deviceId, value.DeviceId);
            }

            if (value.Firmware != null)
            {
                writer.WriteString(PropName_fwId, value.Firmware);
            }

            // Status.Default counts as absent and every other status is written. Enum members go
            // through JsonSerializer with the Default context's metadata for that enum, so whether
            // they come out as text or as numbers is decided by that metadata, not by this method.
            if (!global::System.Collections.Generic.EqualityComparer<global::WELDAVIA.WatchWinder.Types.Status>.Default.Equals(global::WELDAVIA.WatchWinder.Types.Status.Default, value.Status))
            {
                writer.WritePropertyName(PropName_status);
                global::System.Text.Json.JsonSerializer.Serialize(writer, value.Status, Default.Status);
            }

            if (value.Hardware != null)
            {
                writer.WriteString(PropName_hwId, value.Hardware);
            }

            if (value.Box != null)
            {
                writer.WriteString(PropName_boxId, value.Box);
            }

            // Direction.None counts as absent for the requested turn direction.
            // ActualTurnDirection below uses the same check against the same value, so either
            // direction can be omitted on its own.
            if (!global::System.Collections.Generic.EqualityComparer<global::WELDAVIA.WatchWinder.Types.Direction>.Default.Equals(global::WELDAVIA.WatchWinder.Types.Direction.None, value.TurnDirection))
            {
                writer.WritePropertyName(PropName_direction);
                global::System.Text.Json.JsonSerializer.Serialize(writer, value.TurnDirection, Default.Direction);
            }

            // For each int member only zero is omitted; negative values are written as they are.
            // For example, Bpm -1 comes out as -1, while Bpm 0 leaves the member out entirely.
            if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(default, value.Bpm))
            {
                writer.WriteNumber(PropName_bpm, value.Bpm);
            }

            if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(default, value.Temperature))
            {
                writer.WriteNumber(PropName_temperature, value.Temperature);
            }

            if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(default, value.Accuracy))
            {
                writer.WriteNumber(PropName_acc, value.Accuracy);
            }

            if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(default, value.MeasuredBph))
            {
                // MeasuredBph is written under the measd_bpm name field, and WatchId further down
                // under the watchName field. Anyone renaming properties or fields must keep these
                // pairings, because the pairing, not the property name, sets the output member.
                writer.WriteNumber(PropName_measd_bpm, value.MeasuredBph);
            }

            if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(default, value.BeatError))
            {
                writer.WriteNumber(PropName_beat_err, value.BeatError);
            }

            if (!global::System.Collections.Generic.EqualityComparer<global::WELDAVIA.WatchWinder.Types.Direction>.Default.Equals(global::WELDAVIA.WatchWinder.Types.Direction.None, value.ActualTurnDirection))
            {
                writer.WritePropertyName(PropName_act_direction);
                global::System.Text.Json.JsonSerializer.Serialize(writer, value.ActualTurnDirection, Default.Direction);
            }

            if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(default, value.TurnsPerDay))
            {
                writer.WriteNumber(PropName_turnsPerDay, value.TurnsPerDay);
            }

            if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(default, value.LiftAngle))
            {
                writer.WriteNumber(PropName_liftAngle, value.LiftAngle);
            }

            if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(default, value.PauseTime))
            {
                writer.WriteNumber(PropName_pauseTime, value.PauseTime);
            }

            // WinderAction.None counts as absent. Any other action is written through the Default
            // context's WinderAction metadata, like the other enum members.
            if (!global::System.Collections.Generic.EqualityComparer<global::WELDAVIA.WatchWinder.Types.WinderAction>.Default.Equals(global::WELDAVIA.WatchWinder.Types.WinderAction.None, value.Action))
            {
                writer.WritePropertyName(PropName_action);
                global::System.Text.Json.JsonSerializer.Serialize(writer, value.Action, Default.WinderAction);
            }

            if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(default, value.LeftTurn))
            {
                writer.WriteNumber(PropName_leftTurns, value.LeftTurn);
            }

            if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(default, value.RightTurn))
            {
                writer.WriteNumber(PropName_rightTurns, value.RightTurn);
            }

            if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(default, value.MeasuredAngle))
            {
                writer.WriteNumber(PropName_measdAngle, value.MeasuredAngle);
            }

            if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(default, value.MeasuringAngle))
            {
                writer.WriteNumber(PropName_measAngle, value.MeasuringAngle);
            }

            if (!global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(default, value.WatchId))
            {
                writer.WriteNumber(PropName_watchName, value.WatchId);
            }

            // Closing the object after the last check makes the order of the checks above the
            // order of the members in the output. Moving a block changes the member order readers
            // see.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Public metadata for HashDto. The first read builds it from the context's Options as
        /// read-only and stores it in _HashDto, and every later read returns that same cached
        /// instance.
        /// </summary>
        public JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Dtos.HashDto> HashDto
        {
            get => _HashDto ??= Create_HashDto(Options, makeReadOnly: true);
        }

        private JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Dtos.HashDto> Create_HashDto(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Dtos.HashDto>? jsonTypeInfo = null;
            JsonConverter? converter;
            // Custom converters are looked up only when the options hold at least one. If one
            // handles HashDto, the type becomes a value handled entirely by that converter, and
            // neither HashDtoPropInit nor HashDtoSerializeHandler is used.
            if (options.Converters.Count > 0 && (converter = GetRuntimeProvidedCustomConverter(options, typeof(global::WELDAVIA.WatchWinder.Types.Dtos.HashDto))) != null)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::WELDAVIA.WatchWinder.Types.Dtos.HashDto>(options, converter);
            }
            else
            {
                var objectInfo = new JsonObjectInfoValues<global::WELDAVIA.WatchWinder.Types.Dtos.HashDto>
                {
                    // Deserialization creates an empty HashDto through the parameterless
                    // constructor and then fills it through the property setters, since no
                    // parameterized constructor is given.
                    ObjectCreator = static () => new global::WELDAVIA.WatchWinder.Types.Dtos.HashDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => HashDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = JsonNumberHandling.Strict,
                    SerializeHandler = HashDtoSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::WELDAVIA.WatchWinder.Types.Dtos.HashDto>(options, objectInfo);
            }

            // MakeReadOnly freezes the metadata before it is shared through the cached property,
            // so no caller can change it afterwards. Passing false gives a copy that can still be
            // changed.
            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds the one property entry HashDto has, Hash. Because JsonPropertyName is null, the
        /// JSON name comes from PropertyName combined with the options' naming policy. The array
        /// size must match the number of entries filled in.
        /// </summary>
        private static JsonPropertyInfo[] HashDtoPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[1];

            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::WELDAVIA.WatchWinder.Types.Dtos.HashDto),
                Converter = null,
                Getter = static obj => ((global::WELDAVIA.WatchWinder.Types.Dtos.HashDto)obj).Hash,
                Setter = static (obj, value) => ((global::WELDAVIA.WatchWinder.Types.Dtos.HashDto)obj).Hash = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Hash",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            return properties;
        }

        /// <summary>
        /// Writes a HashDto as an object holding only the hash member, or as {} when Hash is null.
        /// A null instance is written as a JSON null.
        /// </summary>
        private void HashDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::WELDAVIA.WatchWinder.Types.Dtos.HashDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            if (value.Hash != null)
            {
                writer.WriteString(PropName_hash, value.Hash);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Public metadata for ProfileDto, built on first read as read-only and cached in
        /// _ProfileDto, in the same way as HashDto.
        /// </summary>
        public JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto> ProfileDto
        {
            get => _ProfileDto ??= Create_ProfileDto(Options, makeReadOnly: true);
        }

        private JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto> Create_ProfileDto(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto>? jsonTypeInfo = null;
            JsonConverter? converter;
            // If a custom converter for ProfileDto is present in the options, it replaces both the
            // property metadata and ProfileDtoSerializeHandler.
            if (options.Converters.Count > 0 && (converter = GetRuntimeProvidedCustomConverter(options, typeof(global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto))) != null)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto>(options, converter);
            }
            else
            {
                var objectInfo = new JsonObjectInfoValues<global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto>
                {
                    ObjectCreator = static () => new global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ProfileDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = JsonNumberHandling.Strict,
                    SerializeHandler = ProfileDtoSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto>(options, objectInfo);
            }

            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds three string property entries in the order Email, Password, ConfirmPassword, at
        /// array indexes 0, 1 and 2. The null-forgiving ! in each setter only silences the
        /// compiler's nullable warning and adds no runtime check.
        /// </summary>
        private static JsonPropertyInfo[] ProfileDtoPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[3];

            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto),
                Converter = null,
                Getter = static obj => ((global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto)obj).Email,
                Setter = static (obj, value) => ((global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto)obj).Email = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Email",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto),
                Converter = null,
                Getter = static obj => ((global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto)obj).Password,
                Setter = static (obj, value) => ((global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto)obj).Password = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Password",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            var info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto),
                Converter = null,
                Getter = static obj => ((global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto)obj).ConfirmPassword,
                Setter = static (obj, value) => ((global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto)obj).ConfirmPassword = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ConfirmPassword",
                JsonPropertyName = null
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            return properties;
        }

        /// <summary>
        /// Writes each of the three strings only when it is not null, so an instance with all three
        /// null becomes {}. Both password fields are written exactly as stored, and no comparison
        /// between them happens here.
        /// </summary>
        private void ProfileDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::WELDAVIA.WatchWinder.Types.Dtos.ProfileDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            if (value.Email != null)
            {
                writer.WriteString(PropName_email, value.Email);
            }

            if (value.Password != null)
            {
                writer.WriteString(PropName_password, value.Password);
            }

            if (value.ConfirmPassword != null)
            {
                writer.WriteString(PropName_confirmPassword, value.ConfirmPassword);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Metadata for standalone bool values. It is built on first read as read-only and cached
        /// in _Boolean.
        /// </summary>
        public JsonTypeInfo<bool> Boolean
        {
            get => _Boolean ??= Create_Boolean(Options, makeReadOnly: true);
        }

        private JsonTypeInfo<bool> Create_Boolean(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<bool> jsonTypeInfo;
            // The is { } pattern both tests the found converter for null and binds it. Without a
            // custom converter, the built-in BooleanConverter is used, which reads and writes JSON
            // true and false.
            if (options.Converters.Count > 0 && GetRuntimeProvidedCustomConverter(options, typeof(bool)) is { } customConverter)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<bool>(options, customConverter);
            }
            else
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<bool>(options, JsonMetadataServices.BooleanConverter);
            }

            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }

            return jsonTypeInfo;
        }

        /// <summary>
        /// Public metadata for UpdateWindingDto. It is built on first read as read-only and cached
        /// in _UpdateWindingDto.
        /// </summary>
        public JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Dtos.UpdateWindingDto> UpdateWindingDto
        {
            get => _UpdateWindingDto ??= Create_UpdateWindingDto(Options, makeReadOnly: true);
        }

        private JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Dtos.UpdateWindingDto> Create_UpdateWindingDto(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Dtos.UpdateWindingDto>? jsonTypeInfo = null;
            JsonConverter? converter;
            // If a custom converter for UpdateWindingDto is present, it handles the whole type in
            // place of the generated property list and handler.
            if (options.Converters.Count > 0 && (converter = GetRuntimeProvidedCustomConverter(options, typeof(global::WELDAVIA.WatchWinder.Types.Dtos.UpdateWindingDto))) != null)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::WELDAVIA.WatchWinder.Types.Dtos.UpdateWindingDto>(options, converter);
            }
            else
            {
                var objectInfo = new JsonObjectInfoValues<global::WELDAVIA.WatchWinder.Types.Dtos.UpdateWindingDto>
                {
                    ObjectCreator = static () => new global::WELDAVIA.WatchWinder.Types.Dtos.UpdateWindingDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => UpdateWindingDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = JsonNumberHandling.Strict,
                    SerializeHandler = UpdateWindingDtoSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::WELDAVIA.WatchWinder.Types.Dtos.UpdateWindingDto>(options, objectInfo);
            }

            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds two property entries: WinderId as a string at index 0 and IsWinding as a bool at
        /// index 1. On the bool setter the ! has no effect, because a bool cannot be null.
        /// </summary>
        private static JsonPropertyInfo[] UpdateWindingDtoPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[2];

            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::WELDAVIA.WatchWinder.Types.Dtos.UpdateWindingDto),
                Converter = null,
                Getter = static obj => ((global::WELDAVIA.WatchWinder.Types.Dtos.UpdateWindingDto)obj).WinderId,
                Setter = static (obj, value) => ((global::WELDAVIA.WatchWinder.Types.Dtos.UpdateWindingDto)obj).WinderId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "WinderId",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::WELDAVIA.WatchWinder.Types.Dtos.UpdateWindingDto),
                Converter = null,
                Getter = static obj => ((global::WELDAVIA.WatchWinder.Types.Dtos.UpdateWindingDto)obj).IsWinding,
                Setter = static (obj, value) => ((global::WELDAVIA.WatchWinder.Types.Dtos.UpdateWindingDto)obj).IsWinding = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsWinding",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            return properties;
        }

        /// <summary>
        /// Writes an UpdateWindingDto as an object with the winder id and the winding flag, leaving
        /// out a null id. A null instance is written as a JSON null.
        /// </summary>
        private void UpdateWindingDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::WELDAVIA.WatchWinder.Types.Dtos.UpdateWindingDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            if (value.WinderId != null)
            {
                writer.WriteString(PropName_winderId, value.WinderId);
            }

            // False is the bool default, so it is omitted and the flag appears only when it is
            // true. For example, WinderId "W1" with IsWinding false gives an object with only the
            // winder id member.
            if (!global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(default, value.IsWinding))
            {
                writer.WriteBoolean(PropName_isWinding, value.IsWinding);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Public metadata for AddWatchRequest. It is built on first read as read-only and cached
        /// in _AddWatchRequest, following the same pattern as the DTOs above.
        /// </summary>
        public JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Requests.AddWatchRequest> AddWatchRequest
        {
            get => _AddWatchRequest ??= Create_AddWatchRequest(Options, makeReadOnly: true);
        }

        private JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Requests.AddWatchRequest> Create_AddWatchRequest(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<global::WELDAVIA.WatchWinder.Types.Requests.AddWatchRequest>? jsonTypeInfo = null;
            JsonConverter? converter;
            // A custom converter for AddWatchRequest in the options takes priority over the
            // generated object metadata built in the else branch.
            if (options.Converters.Count > 0 && (converter = GetRuntimeProvidedCustomConverter(options, typeof(global::WELDAVIA.WatchWinder.Types.Requests.AddWatchRequest))) != null)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::WELDAVIA.WatchWinder.Types.Requests.AddWatchRequest>(options, converter);
            }
            else
            {
                var objectInfo = new JsonObjectInfoValues<global::WELDAVIA.WatchWinder.Types.Requests.AddWatchRequest>
                {
                    // Deserialization creates an AddWatchRequest through its parameterless
                    // constructor and then sets its members one by one.
                    ObjectCreator = static () => new global::WELDAVIA.WatchWinder.Types.Requests.AddWatchRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AddWatchRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = JsonNumberHandling.Strict,
                    SerializeHandler = AddWatchRequestSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::WELDAVIA.WatchWinder.Types.Requests.AddWatchRequest>(options, objectInfo);
            }

            // The read-only step comes last, after either branch has produced the metadata, so
            // both the converter path and the object path return frozen metadata to the cached
            // property.
            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }
            return jsonTypeInfo;
        }
    }
}
