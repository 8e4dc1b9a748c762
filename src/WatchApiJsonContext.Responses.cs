/*
 * Describes to System.Text.Json, without reflection, how five response classes and three value
 * types become JSON and are read back. Each object type gets a property initializer, which lists
 * its read-write properties with typed getter and setter delegates, and a serialize handler, which
 * writes an instance straight to a Utf8JsonWriter. The Create_ methods join these into a
 * JsonTypeInfo, unless a converter registered on the options claims the type first. The handlers
 * omit any member holding zero, false, null or Direction.None, and reach nested values through the
 * context's Default instance. The makeReadOnly flag decides whether the metadata is frozen before
 * it is returned.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using WELDAVIA.WatchWinder.Types.Responses;

namespace WELDAVIA.WatchWinder.Types.SerializerContexts
{
    public sealed partial class WatchApiJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Lists the eleven read-write properties of StatisticResponse for the serializer, which
        /// uses the list mainly for reading JSON into an instance. Each entry keeps the CLR name in
        /// PropertyName and leaves JsonPropertyName null, so any naming policy on the options
        /// decides the key. Converter is null throughout, so each property uses whatever converter
        /// the options resolve for its declared type.
        /// </summary>
        private static JsonPropertyInfo[] StatisticResponsePropInit(JsonSerializerOptions options)
        {
            // The array size must equal the number of entries filled below. Index order is the
            // order the library sees the properties in, so keep slots unique and contiguous when
            // adding or removing one.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[11];

            // The enum-typed entry has no converter of its own here, so Direction is read and
            // written by the converter the options resolve for that enum.
            var info0 = new JsonPropertyInfoValues<Direction>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatisticResponse),
                Converter = null,
                Getter = static obj => ((StatisticResponse)obj).ActualTurnDirection,
                Setter = static (obj, value) => ((StatisticResponse)obj).ActualTurnDirection = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ActualTurnDirection",
                JsonPropertyName = null
            };

            // CreatePropertyInfo combines these values with the options to build the live
            // JsonPropertyInfo, so the options passed in must be the ones this metadata belongs
            // to.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<Direction>(options, info0);

            var info1 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatisticResponse),
                Converter = null,
                Getter = static obj => ((StatisticResponse)obj).LeftTurn,
                Setter = static (obj, value) => ((StatisticResponse)obj).LeftTurn = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "LeftTurn",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<int>(options, info1);

            var info2 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatisticResponse),
                Converter = null,
                Getter = static obj => ((StatisticResponse)obj).RightTurn,
                Setter = static (obj, value) => ((StatisticResponse)obj).RightTurn = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "RightTurn",
                JsonPropertyName = null
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<int>(options, info2);

            var info3 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatisticResponse),
                Converter = null,
                Getter = static obj => ((StatisticResponse)obj).MeasuringAngle,
                Setter = static (obj, value) => ((StatisticResponse)obj).MeasuringAngle = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MeasuringAngle",
                JsonPropertyName = null
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<int>(options, info3);

            var info4 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatisticResponse),
                Converter = null,
                Getter = static obj => ((StatisticResponse)obj).MeasuredAngle,
                Setter = static (obj, value) => ((StatisticResponse)obj).MeasuredAngle = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MeasuredAngle",
                JsonPropertyName = null
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo<int>(options, info4);

            var info5 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatisticResponse),
                Converter = null,
                Getter = static obj => ((StatisticResponse)obj).MeasuredBph,
                Setter = static (obj, value) => ((StatisticResponse)obj).MeasuredBph = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MeasuredBph",
                JsonPropertyName = null
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo<int>(options, info5);

            // BeatError is the only float in this type; reading it uses the default number
            // handling, so a JSON string such as "1.5" is rejected rather than parsed.
            var info6 = new JsonPropertyInfoValues<float>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatisticResponse),
                Converter = null,
                Getter = static obj => ((StatisticResponse)obj).BeatError,
                Setter = static (obj, value) => ((StatisticResponse)obj).BeatError = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "BeatError",
                JsonPropertyName = null
            };

            properties[6] = JsonMetadataServices.CreatePropertyInfo<float>(options, info6);

            var info7 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatisticResponse),
                Converter = null,
                Getter = static obj => ((StatisticResponse)obj).Accuracy,
                Setter = static (obj, value) => ((StatisticResponse)obj).Accuracy = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Accuracy",
                JsonPropertyName = null
            };

            properties[7] = JsonMetadataServices.CreatePropertyInfo<int>(options, info7);

            var info8 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatisticResponse),
                Converter = null,
                Getter = static obj => ((StatisticResponse)obj).Pause,
                Setter = static (obj, value) => ((StatisticResponse)obj).Pause = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Pause",
                JsonPropertyName = null
            };

            properties[8] = JsonMetadataServices.CreatePropertyInfo<int>(options, info8);

            // CreatedAt is a DateTime, so reading expects an ISO 8601 string, the same form the
            // handler below writes with WriteString.
            var info9 = new JsonPropertyInfoValues<DateTime>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatisticResponse),
                Converter = null,
                Getter = static obj => ((StatisticResponse)obj).CreatedAt,
                Setter = static (obj, value) => ((StatisticResponse)obj).CreatedAt = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "CreatedAt",
                JsonPropertyName = null
            };

            properties[9] = JsonMetadataServices.CreatePropertyInfo<DateTime>(options, info9);

            // TicTac is an int array. The setter applies the null-forgiving operator, so a JSON
            // null is stored as null in the property with no check.
            var info10 = new JsonPropertyInfoValues<int[]>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatisticResponse),
                Converter = null,
                Getter = static obj => ((StatisticResponse)obj).TicTac,
                Setter = static (obj, value) => ((StatisticResponse)obj).TicTac = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "TicTac",
                JsonPropertyName = null
            };

            // Last slot filled; index 10 matches the array length of 11 allocated above.
            properties[10] = JsonMetadataServices.CreatePropertyInfo<int[]>(options, info10);

            return properties;
        }

        /// <summary>
        /// Writes a StatisticResponse directly to the writer, property by property, in the same
        /// order as the property list. A member is written only when it differs from its default,
        /// so the output keeps the JSON short but loses the distinction between a zero value and an
        /// absent one. PropName_ fields supply the keys; they are declared elsewhere in the context
        /// and must match the names a reader expects.
        /// </summary>
        private void StatisticResponseSerializeHandler(Utf8JsonWriter writer, StatisticResponse? value)
        {
            // A null instance is written as a JSON null literal instead of an object, so callers
            // serializing a null reference get null, not {}.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Every path after this point reaches WriteEndObject, so the writer's object depth
            // stays balanced even when every property is skipped; an all-default instance yields
            // {}.
            writer.WriteStartObject();

            // The skip test compares against the Direction.None member, not against the enum's
            // zero value. If None is not zero, a zero-valued direction is still written; if None
            // is the current value, the key is absent.
            if (EqualityComparer<Direction>.Default.Equals(global::WELDAVIA.WatchWinder.Types.Direction.None, value.ActualTurnDirection) == false)
            {
                writer.WritePropertyName(PropName_actualTurnDirection);
                // Nested values go through JsonSerializer with the context's Default Direction
                // metadata, so the enum's converter settings come from that instance rather than
                // from this one.
                JsonSerializer.Serialize(writer, value.ActualTurnDirection, Default.Direction);
            }

            // Integers are skipped only when exactly 0. Example: LeftTurn 0 and RightTurn 12
            // produce only the right-turn key, and a reader will leave LeftTurn at whatever the
            // parameterless constructor sets.
            if (EqualityComparer<int>.Default.Equals(default, value.LeftTurn) == false)
            {
                writer.WriteNumber(PropName_leftTurn, value.LeftTurn);
            }

            if (EqualityComparer<int>.Default.Equals(default, value.RightTurn) == false)
            {
                writer.WriteNumber(PropName_rightTurn, value.RightTurn);
            }

            if (EqualityComparer<int>.Default.Equals(default, value.MeasuringAngle) == false)
            {
                writer.WriteNumber(PropName_measuringAngle, value.MeasuringAngle);
            }

            if (EqualityComparer<int>.Default.Equals(default, value.MeasuredAngle) == false)
            {
                writer.WriteNumber(PropName_measuredAngle, value.MeasuredAngle);
            }

            if (EqualityComparer<int>.Default.Equals(default, value.MeasuredBph) == false)
            {
                writer.WriteNumber(PropName_measuredBph, value.MeasuredBph);
            }

            // float equality treats -0.0 as equal to 0, so both are omitted. A NaN or infinity is
            // not equal to 0 and reaches WriteNumber, which rejects non-finite values with an
            // exception.
            if (EqualityComparer<float>.Default.Equals(default, value.BeatError) == false)
            {
                writer.WriteNumber(PropName_beatError, value.BeatError);
            }

            if (EqualityComparer<int>.Default.Equals(default, value.Accuracy) == false)
            {
                writer.WriteNumber(PropName_accuracy, value.Accuracy);
            }

            if (EqualityComparer<int>.Default.Equals(default, value.Pause) == false)
            {
                writer.WriteNumber(PropName_pause, value.Pause);
            }

            // The default DateTime is DateTime.MinValue; only that exact value is skipped. Any
            // other value is written as an ISO 8601 string, carrying its Kind into the offset
            // part.
            if (EqualityComparer<DateTime>.Default.Equals(default, value.CreatedAt) == false)
            {
                writer.WriteString(PropName_createdAt, value.CreatedAt);
            }

            // Reference-typed members are skipped only on null; an empty array is still written,
            // as [].
            if (value.TicTac != null)
            {
                writer.WritePropertyName(PropName_ticTac);
                // The array is written through the context's Default Int32Array metadata, so each
                // element follows that metadata's number handling.
                JsonSerializer.Serialize(writer, value.TicTac, Default.Int32Array);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Builds the metadata for DateTimeOffset as a plain value type: there are no properties,
        /// only a converter. The custom converter lookup runs only when the options carry at least
        /// one converter, which avoids the search in the common case.
        /// </summary>
        private JsonTypeInfo<DateTimeOffset> Create_DateTimeOffset(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<DateTimeOffset> objectInfo;
            JsonConverter? customConverter;
            // The assignment inside the condition both looks up and stores the converter; &&
            // ensures the lookup is skipped when the options list is empty, so customConverter is
            // only read in the branch where it was set.
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(DateTimeOffset))) is not null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<DateTimeOffset>(options, customConverter);
            }
            else
            {
                // With no custom converter, the library's built-in DateTimeOffset converter is
                // used, which reads and writes ISO 8601 strings.
                objectInfo = JsonMetadataServices.CreateValueInfo<DateTimeOffset>(options, JsonMetadataServices.DateTimeOffsetConverter);
            }

            // Freezing is left to the caller; metadata returned unfrozen can still be adjusted
            // before first use, while frozen metadata rejects further changes.
            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// Same pattern as the non-nullable DateTimeOffset builder, for DateTimeOffset?. Its
        /// purpose here is to serve UserManagementResponse.LockoutEnd, both in that property list
        /// and in the handler that writes it.
        /// </summary>
        private JsonTypeInfo<DateTimeOffset?> Create_NullableDateTimeOffset(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<DateTimeOffset?> objectInfo;
            JsonConverter? customConverter;
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(DateTimeOffset?))) is not null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<DateTimeOffset?>(options, customConverter);
            }
            else
            {
                // The nullable converter comes from GetNullableConverter, which wraps the
                // DateTimeOffset converter resolved from these options; a JSON null maps to a null
                // value, anything else to the wrapped converter.
                objectInfo = JsonMetadataServices.CreateValueInfo<DateTimeOffset?>(options, JsonMetadataServices.GetNullableConverter<DateTimeOffset>(options));
            }

            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// Builds the JsonTypeInfo for UserManagementResponse. A converter registered on the
        /// options for this exact type replaces the object description entirely, so neither the
        /// property list nor the handler below is used in that case.
        /// </summary>
        private JsonTypeInfo<UserManagementResponse> Create_UserManagementResponse(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<UserManagementResponse> objectInfo;
            JsonConverter? customConverter;
            // The runtime converter check runs before any object metadata is built, so a converter
            // added to the options always wins over the built-in description.
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(UserManagementResponse))) is not null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<UserManagementResponse>(options, customConverter);
            }
            else
            {
                // The object description pairs a parameterless constructor call for reading, a
                // lazy property list, and the fast write handler. The initializer lambda discards
                // its argument and captures options, so the property list is built against the
                // same options this type info uses.
                JsonObjectInfoValues<UserManagementResponse> objectInfoInit = new()
                {
                    ObjectCreator = () => new UserManagementResponse(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => UserManagementResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = UserManagementResponseSerializeHandler
                };

                // CreateObjectInfo registers the description with the options; the property list
                // is only produced when the library asks for it.
                objectInfo = JsonMetadataServices.CreateObjectInfo<UserManagementResponse>(options, objectInfoInit);
            }

            // Without makeReadOnly the caller gets metadata it can still modify; with it, later
            // attempts to change properties or converters will fail.
            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// Lists the seven read-write properties of UserManagementResponse in key order: five
        /// strings, a bool, and a nullable DateTimeOffset.
        /// </summary>
        private static JsonPropertyInfo[] UserManagementResponsePropInit(JsonSerializerOptions options)
        {
            // Array length 7 must match the count of info entries below; adding a property means
            // raising this size and filling a new index.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[7];

            var info0 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(UserManagementResponse),
                Converter = null,
                Getter = static obj => ((UserManagementResponse)obj).Id,
                Setter = static (obj, value) => ((UserManagementResponse)obj).Id = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            var info1 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(UserManagementResponse),
                Converter = null,
                Getter = static obj => ((UserManagementResponse)obj).Email,
                Setter = static (obj, value) => ((UserManagementResponse)obj).Email = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Email",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            var info2 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(UserManagementResponse),
                Converter = null,
                Getter = static obj => ((UserManagementResponse)obj).FirstName,
                Setter = static (obj, value) => ((UserManagementResponse)obj).FirstName = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "FirstName",
                JsonPropertyName = null
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

            var info3 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(UserManagementResponse),
                Converter = null,
                Getter = static obj => ((UserManagementResponse)obj).LastName,
                Setter = static (obj, value) => ((UserManagementResponse)obj).LastName = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "LastName",
                JsonPropertyName = null
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<string>(options, info3);

            var info4 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(UserManagementResponse),
                Converter = null,
                Getter = static obj => ((UserManagementResponse)obj).RoleName,
                Setter = static (obj, value) => ((UserManagementResponse)obj).RoleName = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "RoleName",
                JsonPropertyName = null
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo<string>(options, info4);

            var info5 = new JsonPropertyInfoValues<bool>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(UserManagementResponse),
                Converter = null,
                Getter = static obj => ((UserManagementResponse)obj).EmailConfirmed,
                Setter = static (obj, value) => ((UserManagementResponse)obj).EmailConfirmed = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "EmailConfirmed",
                JsonPropertyName = null
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info5);

            // LockoutEnd is DateTimeOffset?, so reading uses the nullable metadata built above.
            // The null-forgiving setter has no effect on a nullable value type; a JSON null simply
            // stores null.
            var info6 = new JsonPropertyInfoValues<DateTimeOffset?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(UserManagementResponse),
                Converter = null,
                Getter = static obj => ((UserManagementResponse)obj).LockoutEnd,
                Setter = static (obj, value) => ((UserManagementResponse)obj).LockoutEnd = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "LockoutEnd",
                JsonPropertyName = null
            };

            properties[6] = JsonMetadataServices.CreatePropertyInfo<DateTimeOffset?>(options, info6);

            return properties;
        }

        /// <summary>
        /// Writes a UserManagementResponse directly: strings only when not null, the bool only when
        /// true, and the lockout time only when it has a value. Example: Id "a1", EmailConfirmed
        /// false, LockoutEnd null gives an object with a single id key.
        /// </summary>
        private void UserManagementResponseSerializeHandler(Utf8JsonWriter writer, UserManagementResponse? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // An empty string is not null and is still written; only null suppresses the key.
            if (value.Id != null)
            {
                writer.WriteString(PropName_id, value.Id);
            }

            if (value.Email != null)
            {
                writer.WriteString(PropName_email, value.Email);
            }

            if (value.FirstName != null)
            {
                writer.WriteString(PropName_firstName, value.FirstName);
            }

            if (value.LastName != null)
            {
                writer.WriteString(PropName_lastName, value.LastName);
            }

            if (value.RoleName != null)
            {
                writer.WriteString(PropName_roleName, value.RoleName);
            }

            // A false EmailConfirmed is indistinguishable from a missing one in the output; a
            // reader keeps the constructor's value for it.
            if (EqualityComparer<bool>.Default.Equals(false, value.EmailConfirmed) == false)
            {
                writer.WriteBoolean(PropName_emailConfirmed, value.EmailConfirmed);
            }

            // For the nullable DateTimeOffset, a value that is present is written even when it
            // equals the default DateTimeOffset; only null is skipped.
            if (value.LockoutEnd != null)
            {
                writer.WritePropertyName(PropName_lockoutEnd);
                // The value is passed as DateTimeOffset? to the context's Default
                // NullableDateTimeOffset metadata, which writes it through the nullable converter
                // as an ISO 8601 string.
                JsonSerializer.Serialize(writer, value.LockoutEnd, Default.NullableDateTimeOffset);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Builds the JsonTypeInfo for WatchResponse, following the same converter-first, then
        /// object-description pattern as the other response builders.
        /// </summary>
        private JsonTypeInfo<WatchResponse> Create_WatchResponse(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<WatchResponse> objectInfo;
            JsonConverter? customConverter;
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(WatchResponse))) is not null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<WatchResponse>(options, customConverter);
            }
            else
            {
                // Reading starts from new WatchResponse() and then assigns the properties found in
                // the JSON; properties absent from the JSON keep whatever that constructor sets.
                JsonObjectInfoValues<WatchResponse> objectInfoInit = new()
                {
                    ObjectCreator = () => new WatchResponse(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => WatchResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = WatchResponseSerializeHandler
                };

                objectInfo = JsonMetadataServices.CreateObjectInfo<WatchResponse>(options, objectInfoInit);
            }

            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// Lists the nine read-write properties of WatchResponse: an int Id, three strings, three
        /// ints, a Direction and a bool, in the order the handler writes them.
        /// </summary>
        private static JsonPropertyInfo[] WatchResponsePropInit(JsonSerializerOptions options)
        {
            // Nine slots, indexes 0 to 8, each filled exactly once below.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[9];

            var info0 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WatchResponse),
                Converter = null,
                Getter = static obj => ((WatchResponse)obj).Id,
                Setter = static (obj, value) => ((WatchResponse)obj).Id = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            var info1 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WatchResponse),
                Converter = null,
                Getter = static obj => ((WatchResponse)obj).Brand,
                Setter = static (obj, value) => ((WatchResponse)obj).Brand = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Brand",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            var info2 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WatchResponse),
                Converter = null,
                Getter = static obj => ((WatchResponse)obj).Model,
                Setter = static (obj, value) => ((WatchResponse)obj).Model = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Model",
                JsonPropertyName = null
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

            var info3 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WatchResponse),
                Converter = null,
                Getter = static obj => ((WatchResponse)obj).Movement,
                Setter = static (obj, value) => ((WatchResponse)obj).Movement = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Movement",
                JsonPropertyName = null
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<string>(options, info3);

            var info4 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WatchResponse),
                Converter = null,
                Getter = static obj => ((WatchResponse)obj).Bph,
                Setter = static (obj, value) => ((WatchResponse)obj).Bph = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Bph",
                JsonPropertyName = null
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo<int>(options, info4);

            var info5 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WatchResponse),
                Converter = null,
                Getter = static obj => ((WatchResponse)obj).LiftAngle,
                Setter = static (obj, value) => ((WatchResponse)obj).LiftAngle = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "LiftAngle",
                JsonPropertyName = null
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo<int>(options, info5);

            var info6 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WatchResponse),
                Converter = null,
                Getter = static obj => ((WatchResponse)obj).TurnsPerDay,
                Setter = static (obj, value) => ((WatchResponse)obj).TurnsPerDay = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "TurnsPerDay",
                JsonPropertyName = null
            };

            properties[6] = JsonMetadataServices.CreatePropertyInfo<int>(options, info6);

            // Direction is a property named after its own enum type; the DeclaringType is still
            // WatchResponse, and the getter and setter cast the object to that class.
            var info7 = new JsonPropertyInfoValues<Direction>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WatchResponse),
                Converter = null,
                Getter = static obj => ((WatchResponse)obj).Direction,
                Setter = static (obj, value) => ((WatchResponse)obj).Direction = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Direction",
                JsonPropertyName = null
            };

            properties[7] = JsonMetadataServices.CreatePropertyInfo<Direction>(options, info7);

            var info8 = new JsonPropertyInfoValues<bool>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WatchResponse),
                Converter = null,
                Getter = static obj => ((WatchResponse)obj).IsCustom,
                Setter = static (obj, value) => ((WatchResponse)obj).IsCustom = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsCustom",
                JsonPropertyName = null
            };

            properties[8] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info8);

            return properties;
        }

        /// <summary>
        /// Writes a WatchResponse directly. Example: Id 0, Brand "B", Bph 28800, LiftAngle 0,
        /// Direction None and IsCustom false produce an object holding only the brand and bph keys.
        /// </summary>
        private void WatchResponseSerializeHandler(Utf8JsonWriter writer, WatchResponse? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // An Id of 0 is omitted, so a not-yet-saved watch with Id 0 serializes with no id key
            // at all.
            if (EqualityComparer<int>.Default.Equals(default, value.Id) == false)
            {
                writer.WriteNumber(PropName_id, value.Id);
            }

            if (value.Brand != null)
            {
                writer.WriteString(PropName_brand, value.Brand);
            }

            if (value.Model != null)
            {
                writer.WriteString(PropName_model, value.Model);
            }

            if (value.Movement != null)
            {
                writer.WriteString(PropName_movement, value.Movement);
            }

            if (EqualityComparer<int>.Default.Equals(default, value.Bph) == false)
            {
                writer.WriteNumber(PropName_bph, value.Bph);
            }

            if (EqualityComparer<int>.Default.Equals(default, value.LiftAngle) == false)
            {
                writer.WriteNumber(PropName_liftAngle, value.LiftAngle);
            }

            if (EqualityComparer<int>.Default.Equals(default, value.TurnsPerDay) == false)
            {
                writer.WriteNumber(PropName_turnsPerDay, value.TurnsPerDay);
            }

            // Compared against Direction.None, not against the enum's zero value; only None is
            // suppressed, and any other member, including one whose value is 0, is written.
            if (EqualityComparer<Direction>.Default.Equals(global::WELDAVIA.WatchWinder.Types.Direction.None, value.Direction) == false)
            {
                writer.WritePropertyName(PropName_direction);
                JsonSerializer.Serialize(writer, value.Direction, Default.Direction);
            }

            // IsCustom is written only when true, so false and absent read back the same.
            if (EqualityComparer<bool>.Default.Equals(false, value.IsCustom) == false)
            {
                writer.WriteBoolean(PropName_isCustom, value.IsCustom);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Builds metadata for int?, which WinderResponse.WatchId needs both for reading and in the
        /// write handler.
        /// </summary>
        private JsonTypeInfo<int?> Create_NullableInt32(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<int?> objectInfo;
            JsonConverter? customConverter;
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(int?))) is not null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<int?>(options, customConverter);
            }
            else
            {
                // The nullable converter wraps the int converter from these options: a JSON null
                // gives a null value, a number gives the wrapped int.
                objectInfo = JsonMetadataServices.CreateValueInfo<int?>(options, JsonMetadataServices.GetNullableConverter<int>(options));
            }

            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// Builds the JsonTypeInfo for WindingDataResponse, the type nested inside WinderResponse;
        /// WinderResponse's property list and handler both rely on the context's metadata for it.
        /// </summary>
        private JsonTypeInfo<WindingDataResponse> Create_WindingDataResponse(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<WindingDataResponse> objectInfo;
            JsonConverter? customConverter;
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(WindingDataResponse))) is not null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<WindingDataResponse>(options, customConverter);
            }
            else
            {
                // As with the other objects, reading creates the instance with its parameterless
                // constructor and fills properties found in the JSON by means of the setters
                // listed in WindingDataResponsePropInit.
                JsonObjectInfoValues<WindingDataResponse> objectInfoInit = new()
                {
                    ObjectCreator = () => new WindingDataResponse(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => WindingDataResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = WindingDataResponseSerializeHandler
                };

                objectInfo = JsonMetadataServices.CreateObjectInfo<WindingDataResponse>(options, objectInfoInit);
            }

            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// Lists the four read-write properties of WindingDataResponse: a bool, two ints and a
        /// Direction.
        /// </summary>
        private static JsonPropertyInfo[] WindingDataResponsePropInit(JsonSerializerOptions options)
        {
            // Four slots, filled at indexes 0 to 3 in the same order the handler writes them.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[4];

            var info0 = new JsonPropertyInfoValues<bool>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WindingDataResponse),
                Converter = null,
                Getter = static obj => ((WindingDataResponse)obj).IsWinding,
                Setter = static (obj, value) => ((WindingDataResponse)obj).IsWinding = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsWinding",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info0);

            var info1 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WindingDataResponse),
                Converter = null,
                Getter = static obj => ((WindingDataResponse)obj).TurnsPerDay,
                Setter = static (obj, value) => ((WindingDataResponse)obj).TurnsPerDay = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "TurnsPerDay",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<int>(options, info1);

            var info2 = new JsonPropertyInfoValues<Direction>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WindingDataResponse),
                Converter = null,
                Getter = static obj => ((WindingDataResponse)obj).Direction,
                Setter = static (obj, value) => ((WindingDataResponse)obj).Direction = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Direction",
                JsonPropertyName = null
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<Direction>(options, info2);

            var info3 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WindingDataResponse),
                Converter = null,
                Getter = static obj => ((WindingDataResponse)obj).PauseTime,
                Setter = static (obj, value) => ((WindingDataResponse)obj).PauseTime = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "PauseTime",
                JsonPropertyName = null
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<int>(options, info3);

            return properties;
        }

        /// <summary>
        /// Writes a WindingDataResponse directly. Example: IsWinding false, TurnsPerDay 650,
        /// Direction None, PauseTime 0 produces an object with only the turns-per-day key, since
        /// the other three hold their skip values.
        /// </summary>
        private void WindingDataResponseSerializeHandler(Utf8JsonWriter writer, WindingDataResponse? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // A stopped winder has IsWinding false, and the key is then absent; readers must treat
            // a missing key as false.
            if (EqualityComparer<bool>.Default.Equals(false, value.IsWinding) == false)
            {
                writer.WriteBoolean(PropName_isWinding, value.IsWinding);
            }

            if (EqualityComparer<int>.Default.Equals(default, value.TurnsPerDay) == false)
            {
                writer.WriteNumber(PropName_turnsPerDay, value.TurnsPerDay);
            }

            // Same Direction.None test as the other handlers; None is never written, any other
            // member is written via the enum metadata.
            if (EqualityComparer<Direction>.Default.Equals(global::WELDAVIA.WatchWinder.Types.Direction.None, value.Direction) == false)
            {
                writer.WritePropertyName(PropName_direction);
                JsonSerializer.Serialize(writer, value.Direction, Default.Direction);
            }

            // A PauseTime of 0 is omitted like the other integers; negative values differ from 0
            // and are written.
            if (EqualityComparer<int>.Default.Equals(default, value.PauseTime) == false)
            {
                writer.WriteNumber(PropName_pauseTime, value.PauseTime);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Builds the JsonTypeInfo for WinderResponse, whose WatchId and WindingData members depend
        /// on the int? and WindingDataResponse metadata built above.
        /// </summary>
        private JsonTypeInfo<WinderResponse> Create_WinderResponse(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<WinderResponse> objectInfo;
            JsonConverter? customConverter;
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(WinderResponse))) is not null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<WinderResponse>(options, customConverter);
            }
            else
            {
                // The lambda captures options so the property list, including the nested
                // WindingDataResponse entry, resolves against these same options.
                JsonObjectInfoValues<WinderResponse> objectInfoInit = new()
                {
                    ObjectCreator = () => new WinderResponse(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => WinderResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = WinderResponseSerializeHandler
                };

                objectInfo = JsonMetadataServices.CreateObjectInfo<WinderResponse>(options, objectInfoInit);
            }

            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// Lists the four read-write properties of WinderResponse: two strings, a nullable int and
        /// a nested WindingDataResponse.
        /// </summary>
        private static JsonPropertyInfo[] WinderResponsePropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[4];

            var info0 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WinderResponse),
                Converter = null,
                Getter = static obj => ((WinderResponse)obj).WinderId,
                Setter = static (obj, value) => ((WinderResponse)obj).WinderId = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "WinderId",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            var info1 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WinderResponse),
                Converter = null,
                Getter = static obj => ((WinderResponse)obj).Name,
                Setter = static (obj, value) => ((WinderResponse)obj).Name = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Name",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            // WatchId is int?, so a JSON null or a missing key leaves no watch number; reading
            // uses the nullable converter from the options.
            var info2 = new JsonPropertyInfoValues<int?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WinderResponse),
                Converter = null,
                Getter = static obj => ((WinderResponse)obj).WatchId,
                Setter = static (obj, value) => ((WinderResponse)obj).WatchId = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "WatchId",
                JsonPropertyName = null
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info2);

            // The nested object entry leaves Converter null, so reading WindingData uses the
            // metadata the options resolve for WindingDataResponse; a JSON null stores null
            // through the null-forgiving setter.
            var info3 = new JsonPropertyInfoValues<WindingDataResponse>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WinderResponse),
                Converter = null,
                Getter = static obj => ((WinderResponse)obj).WindingData,
                Setter = static (obj, value) => ((WinderResponse)obj).WindingData = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "WindingData",
                JsonPropertyName = null
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<WindingDataResponse>(options, info3);

            return properties;
        }

        /// <summary>
        /// Writes a WinderResponse directly: strings and the nested object only when not null, and
        /// WatchId only when it has a value. Example: WinderId "w1", Name null, WatchId 0,
        /// WindingData null gives an object with the winder id and a watch id of 0.
        /// </summary>
        private void WinderResponseSerializeHandler(Utf8JsonWriter writer, WinderResponse? value)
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

            if (value.Name != null)
            {
                writer.WriteString(PropName_name, value.Name);
            }

            // Only a null WatchId is skipped; a WatchId of 0 has a value and is still written,
            // unlike the plain int members in the other handlers.
            if (value.WatchId != null)
            {
                writer.WritePropertyName(PropName_watchId);
                // Written through the context's Default NullableInt32 metadata; since the value is
                // known not to be null here, it comes out as a number.
                JsonSerializer.Serialize(writer, value.WatchId, Default.NullableInt32);
            }

            // When WindingData is present, the nested object is written in full, even if all of
            // its own members are skipped, which gives {} under the key.
            if (value.WindingData != null)
            {
                writer.WritePropertyName(PropName_windingData);
                // Serializing through the context's Default WindingDataResponse metadata sends the
                // nested value to WindingDataResponseSerializeHandler or its registered converter,
                // so its skip rules apply inside this object.
                JsonSerializer.Serialize(writer, value.WindingData, Default.WindingDataResponse);
            }

            writer.WriteEndObject();
        }
    }
}
