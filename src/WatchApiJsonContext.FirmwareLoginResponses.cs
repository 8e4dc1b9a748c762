/*
 * Describes to System.Text.Json how to read and write FirmwareResponse, LoginResponse,
 * StatisticResponse, DateTime, float and int[] values without reflection. Each public property
 * builds its JsonTypeInfo on first access, freezes it and caches it in a backing field, so later
 * calls reuse the same instance. Every Create_ method first asks GetRuntimeProvidedCustomConverter
 * whether the options carry a converter for the type, and if so wraps that converter instead of
 * building any metadata. Otherwise object types get a parameterless creator, a property list and a
 * direct-write serialize handler. Only the direct-write handlers decide which members are left out
 * of the output.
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
        /// Not cached here; the caller decides whether the result is frozen through makeReadOnly.
        /// </summary>
        private JsonTypeInfo<FirmwareResponse> Create_FirmwareResponse(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<FirmwareResponse> objectInfo;
            JsonConverter? customConverter;
            // The Count test skips the converter lookup when no converters are registered; a
            // converter found for FirmwareResponse replaces all per-property metadata below.
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(FirmwareResponse))) is not null)
            {
                // Value info treats the whole object as one opaque value, so
                // FirmwareResponsePropInit and the serialize handler are never used on this path.
                objectInfo = JsonMetadataServices.CreateValueInfo<FirmwareResponse>(options, customConverter);
            }
            else
            {
                // The property initializer is a lambda, so the property array is only built when
                // the serializer first needs per-property metadata, using the options captured
                // here.
                JsonObjectInfoValues<FirmwareResponse> objectInfoInit = new()
                {
                    ObjectCreator = () => new FirmwareResponse(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => FirmwareResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = FirmwareResponseSerializeHandler
                };

                objectInfo = JsonMetadataServices.CreateObjectInfo<FirmwareResponse>(options, objectInfoInit);
            }

            // Freezing stops later changes to converters or properties; the cached public
            // accessors always pass true.
            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// Array positions follow declaration order. PropertyName is the CLR member name, and a
        /// null JsonPropertyName leaves the JSON name to the options' naming policy.
        /// </summary>
        private static JsonPropertyInfo[] FirmwareResponsePropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[3];

            var info0 = new JsonPropertyInfoValues<string?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(FirmwareResponse),
                Converter = null,
                Getter = static obj => ((FirmwareResponse)obj).CurrentFirmware,
                Setter = static (obj, value) => ((FirmwareResponse)obj).CurrentFirmware = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "CurrentFirmware",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<string?>(options, info0);

            var info1 = new JsonPropertyInfoValues<string?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(FirmwareResponse),
                Converter = null,
                Getter = static obj => ((FirmwareResponse)obj).AvailableFirmware,
                Setter = static (obj, value) => ((FirmwareResponse)obj).AvailableFirmware = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "AvailableFirmware",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<string?>(options, info1);

            var info2 = new JsonPropertyInfoValues<bool>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(FirmwareResponse),
                Converter = null,
                Getter = static obj => ((FirmwareResponse)obj).Updatable,
                Setter = static (obj, value) => ((FirmwareResponse)obj).Updatable = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Updatable",
                JsonPropertyName = null
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info2);

            return properties;
        }

        /// <summary>
        /// Writes straight to the writer using names held in the PropName_ fields instead of the
        /// property metadata, so renaming a JSON member means keeping both in step.
        /// </summary>
        private void FirmwareResponseSerializeHandler(Utf8JsonWriter writer, FirmwareResponse? value)
        {
            // A null instance becomes the JSON literal null instead of an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // Null strings are omitted rather than written as null, e.g. a response with only
            // Updatable = true produces an object holding just the updatable entry.
            if (value.CurrentFirmware != null)
            {
                writer.WriteString(PropName_currentFirmware, value.CurrentFirmware);
            }

            if (value.AvailableFirmware != null)
            {
                writer.WriteString(PropName_availableFirmware, value.AvailableFirmware);
            }

            // True only when Updatable is true; false equals the bool default and is left out,
            // which a reader restores as false anyway.
            if (EqualityComparer<bool>.Default.Equals(false, value.Updatable) == false)
            {
                writer.WriteBoolean(PropName_updatable, value.Updatable);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// First access builds and freezes the DateTime metadata; later reads return the cached
        /// _DateTime.
        /// </summary>
        public JsonTypeInfo<DateTime> DateTime
        {
            get => _DateTime ??= Create_DateTime(Options, makeReadOnly: true);
        }

        /// <summary>
        /// DateTime is a plain value, so it gets value info with a single converter and no property
        /// list.
        /// </summary>
        private JsonTypeInfo<DateTime> Create_DateTime(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<DateTime> jsonTypeInfo;
            JsonConverter? customConverter;
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(DateTime))) is not null)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<DateTime>(options, customConverter);
            }
            else
            {
                // With no custom converter the library's built-in DateTime converter handles
                // reading and writing.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<DateTime>(options, JsonMetadataServices.DateTimeConverter);
            }

            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }

            return jsonTypeInfo;
        }
        /// <summary>
        /// Lazily built and cached in _LoginResponse, like the other public accessors.
        /// </summary>
        public JsonTypeInfo<LoginResponse> LoginResponse
        {
            get => _LoginResponse ??= Create_LoginResponse(Options, makeReadOnly: true);
        }

        /// <summary>
        /// Same layout as Create_FirmwareResponse: a registered converter for LoginResponse wins,
        /// otherwise object metadata with a parameterless creator and the direct-write handler.
        /// </summary>
        private JsonTypeInfo<LoginResponse> Create_LoginResponse(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<LoginResponse> objectInfo;
            JsonConverter? customConverter;
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(LoginResponse))) is not null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<LoginResponse>(options, customConverter);
            }
            else
            {
                JsonObjectInfoValues<LoginResponse> objectInfoInit = new()
                {
                    ObjectCreator = () => new LoginResponse(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => LoginResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = LoginResponseSerializeHandler
                };

                objectInfo = JsonMetadataServices.CreateObjectInfo<LoginResponse>(options, objectInfoInit);
            }

            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// Four entries in declaration order: Name, Token, RefreshToken, ExpirationDate.
        /// ExpirationDate uses the DateTime element type, so its text format comes from whatever
        /// DateTime converter the options resolve.
        /// </summary>
        private static JsonPropertyInfo[] LoginResponsePropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[4];

            var info0 = new JsonPropertyInfoValues<string?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LoginResponse),
                Converter = null,
                Getter = static obj => ((LoginResponse)obj).Name,
                Setter = static (obj, value) => ((LoginResponse)obj).Name = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Name",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<string?>(options, info0);

            // Token and RefreshToken are declared non-nullable here while Name is nullable; the
            // annotation is not enforced at runtime.
            var info1 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LoginResponse),
                Converter = null,
                Getter = static obj => ((LoginResponse)obj).Token,
                Setter = static (obj, value) => ((LoginResponse)obj).Token = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Token",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            var info2 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LoginResponse),
                Converter = null,
                Getter = static obj => ((LoginResponse)obj).RefreshToken,
                Setter = static (obj, value) => ((LoginResponse)obj).RefreshToken = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "RefreshToken",
                JsonPropertyName = null
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

            var info3 = new JsonPropertyInfoValues<DateTime>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LoginResponse),
                Converter = null,
                Getter = static obj => ((LoginResponse)obj).ExpirationDate,
                Setter = static (obj, value) => ((LoginResponse)obj).ExpirationDate = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ExpirationDate",
                JsonPropertyName = null
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<DateTime>(options, info3);

            return properties;
        }

        /// <summary>
        /// Member order in the output is fixed by the order of the checks below, not by the
        /// property array.
        /// </summary>
        private void LoginResponseSerializeHandler(Utf8JsonWriter writer, LoginResponse? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            if (value.Name != null)
            {
                writer.WriteString(PropName_name, value.Name);
            }

            // Token and RefreshToken are null-checked like Name, so a null value for either is
            // skipped instead of written.
            if (value.Token != null)
            {
                writer.WriteString(PropName_token, value.Token);
            }

            if (value.RefreshToken != null)
            {
                writer.WriteString(PropName_refreshToken, value.RefreshToken);
            }

            // An unset ExpirationDate equals default(DateTime), 0001-01-01T00:00:00, and is
            // omitted; any other value is written as an ISO 8601 string by the DateTime overload
            // of WriteString.
            if (EqualityComparer<DateTime>.Default.Equals(default, value.ExpirationDate) == false)
            {
                writer.WriteString(PropName_expirationDate, value.ExpirationDate);
            }

            writer.WriteEndObject();
        }
        /// <summary>
        /// Cached float metadata, built on first access like the other accessors.
        /// </summary>
        public JsonTypeInfo<float> Single
        {
            get => _Single ??= Create_Single(Options, makeReadOnly: true);
        }

        /// <summary>
        /// Uses a registered float converter if one exists, otherwise the library's built-in float
        /// converter.
        /// </summary>
        private JsonTypeInfo<float> Create_Single(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<float> jsonTypeInfo;
            JsonConverter? customConverter;
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(float))) is not null)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<float>(options, customConverter);
            }
            else
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<float>(options, JsonMetadataServices.SingleConverter);
            }

            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }

            return jsonTypeInfo;
        }
        /// <summary>
        /// Cached metadata for int arrays, built on first access.
        /// </summary>
        public JsonTypeInfo<int[]> Int32Array
        {
            get => _Int32Array ??= Create_Int32Array(Options, makeReadOnly: true);
        }

        /// <summary>
        /// A custom converter for int[] replaces both the element handling and the handler below.
        /// </summary>
        private JsonTypeInfo<int[]> Create_Int32Array(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<int[]> jsonTypeInfo;
            JsonConverter? customConverter;
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(int[]))) is not null)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<int[]>(options, customConverter);
            }
            else
            {
                // ObjectCreator is null because arrays are sized during reading; SerializeHandler
                // supplies the direct-write path.
                JsonCollectionInfoValues<int[]> arrayInfo = new()
                {
                    ObjectCreator = null,
                    NumberHandling = default,
                    SerializeHandler = Int32ArraySerializeHandler
                };

                // The type argument is the element type int; the array type itself comes from the
                // JsonTypeInfo<int[]> being produced.
                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<int>(options, arrayInfo);
            }

            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }

            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes each element as a JSON number in index order, e.g. {3, 5} becomes [3,5] and an
        /// empty array becomes [].
        /// </summary>
        private void Int32ArraySerializeHandler(Utf8JsonWriter writer, int[]? value)
        {
            // A null array is written as null, not as [].
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Length; i++)
            {
                writer.WriteNumberValue(value[i]);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// Lazily built and cached in _StatisticResponse.
        /// </summary>
        public JsonTypeInfo<StatisticResponse> StatisticResponse
        {
            get => _StatisticResponse ??= Create_StatisticResponse(Options, makeReadOnly: true);
        }

        /// <summary>
        /// Follows the same converter-first pattern as the other object types, with
        /// StatisticResponsePropInit and StatisticResponseSerializeHandler providing members and
        /// output.
        /// </summary>
        private JsonTypeInfo<StatisticResponse> Create_StatisticResponse(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<StatisticResponse> objectInfo;
            JsonConverter? customConverter;
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(StatisticResponse))) is not null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<StatisticResponse>(options, customConverter);
            }
            else
            {
                // Like the other object types, StatisticResponse needs a public parameterless
                // constructor, since reading creates the instance first and then assigns each
                // property.
                JsonObjectInfoValues<StatisticResponse> objectInfoInit = new()
                {
                    ObjectCreator = () => new StatisticResponse(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => StatisticResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = StatisticResponseSerializeHandler
                };

                objectInfo = JsonMetadataServices.CreateObjectInfo<StatisticResponse>(options, objectInfoInit);
            }

            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }
    }
}
