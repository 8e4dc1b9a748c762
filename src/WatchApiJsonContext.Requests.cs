/*
 * Supplies System.Text.Json metadata and fast-path writers for the request types in
 * WatchApiJsonContext, along with the shared Default instance and the constructors. For each
 * request type, a Create_ method either wraps a converter registered in the options or builds
 * object metadata from a parameterless creator, a property initializer (the PropInit method) and a
 * SerializeHandler. The PropInit methods describe each property by its C# name, with getter and
 * setter delegates. The handlers instead write fixed PropName_ fields and leave out null strings,
 * zero ints and the None enum values. Handlers that write enum properties route them through
 * Default's Direction or WinderAction metadata.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using WELDAVIA.WatchWinder.Types.Requests;

namespace WELDAVIA.WatchWinder.Types.SerializerContexts
{
    public sealed partial class WatchApiJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Built on first read, cached in s_defaultContext and returned on every later read. Its
        /// options are a new JsonSerializerOptions copied from s_defaultOptions, so Default owns a
        /// separate instance. The handlers below call Default for nested and enum values, so
        /// writing through any instance can create Default as a side effect.
        /// </summary>
        public static WatchApiJsonContext Default => s_defaultContext ??= new WatchApiJsonContext(new JsonSerializerOptions(s_defaultOptions));

        /// <summary>
        /// The options the serialize handlers were written for; the serializer takes those fast-path
        /// writers only under options that agree with these, and the property metadata otherwise.
        /// </summary>
        protected override JsonSerializerOptions? GeneratedSerializerOptions { get; } = s_defaultOptions;

        /// <summary>
        /// Passes null to the base class, so unlike Default, this instance is not given a copy of
        /// s_defaultOptions.
        /// </summary>
        public WatchApiJsonContext() : base(null)
        {
        }

        /// <summary>
        /// Uses the caller's options. Each Create_ method checks options.Converters for a converter
        /// registered for its type, and one found there replaces the generated object metadata for
        /// that type.
        /// </summary>
        public WatchApiJsonContext(JsonSerializerOptions options) : base(options)
        {
        }

        /// <summary>
        /// Builds metadata for AddWatchRequest's two string properties, Brand at index 0 and Model
        /// at index 1. This is the path that reads and writes through property metadata rather than
        /// through the handler.
        /// </summary>
        private static JsonPropertyInfo[] AddWatchRequestPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[2];

            // PropertyName holds the C# name and JsonPropertyName is null, so on the metadata path
            // the key is "Brand" after the options' naming policy. The handler writes the
            // PropName_brand field instead, so renaming the property means keeping both in step.
            var info0 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AddWatchRequest),
                Converter = null,
                Getter = static obj => ((AddWatchRequest)obj).Brand,
                Setter = static (obj, value) => ((AddWatchRequest)obj).Brand = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Brand",
                JsonPropertyName = null
            };

            // CreatePropertyInfo binds this description to the options passed into this method.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            // Model is described like Brand. Its value! setter lets a JSON null land in the
            // property as null, which the handler then leaves out on the next write.
            var info1 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AddWatchRequest),
                Converter = null,
                Getter = static obj => ((AddWatchRequest)obj).Model,
                Setter = static (obj, value) => ((AddWatchRequest)obj).Model = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Model",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            return properties;
        }

        /// <summary>
        /// Fast-path writer for AddWatchRequest. Brand "X" with a null Model writes an object
        /// holding only the PropName_brand entry, and both null writes {}.
        /// </summary>
        private void AddWatchRequestSerializeHandler(Utf8JsonWriter writer, AddWatchRequest? value)
        {
            // A null request becomes the JSON null literal and no object is opened, so the start
            // and end calls stay paired.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            if (value.Brand != null)
            {
                writer.WriteString(PropName_brand, value.Brand);
            }

            if (value.Model != null)
            {
                writer.WriteString(PropName_model, value.Model);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Metadata for EmailCredentialRequest. A converter registered for this exact type in the
        /// options takes over all reading and writing; otherwise object metadata is built from the
        /// generated delegates.
        /// </summary>
        private JsonTypeInfo<EmailCredentialRequest> Create_EmailCredentialRequest(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<EmailCredentialRequest> objectInfo;
            JsonConverter? customConverter;
            // The Count test avoids the converter lookup entirely when the options hold no
            // converters.
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(EmailCredentialRequest))) is not null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<EmailCredentialRequest>(options, customConverter);
            }
            else
            {
                // No parameterized constructor is described, so reading calls new
                // EmailCredentialRequest() and then the Email setter. The initializer lambda
                // ignores the context argument it receives and builds properties from the captured
                // options.
                JsonObjectInfoValues<EmailCredentialRequest> objectInfoInit = new()
                {
                    ObjectCreator = () => new EmailCredentialRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => EmailCredentialRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = EmailCredentialRequestSerializeHandler
                };

                objectInfo = JsonMetadataServices.CreateObjectInfo<EmailCredentialRequest>(options, objectInfoInit);
            }

            // Freezing waits on makeReadOnly, so a caller passing false can still change this
            // metadata before it is first used.
            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// One entry, Email, a string at index 0; the array length has to match the number of
        /// entries filled.
        /// </summary>
        private static JsonPropertyInfo[] EmailCredentialRequestPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[1];

            var info0 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EmailCredentialRequest),
                Converter = null,
                Getter = static obj => ((EmailCredentialRequest)obj).Email,
                Setter = static (obj, value) => ((EmailCredentialRequest)obj).Email = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Email",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            return properties;
        }

        /// <summary>
        /// Email is the only property, so a request whose Email is null is written as {}.
        /// </summary>
        private void EmailCredentialRequestSerializeHandler(Utf8JsonWriter writer, EmailCredentialRequest? value)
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

            writer.WriteEndObject();
        }

        /// <summary>
        /// LoginRequest metadata, built with the same converter-or-object choice as
        /// EmailCredentialRequest.
        /// </summary>
        private JsonTypeInfo<LoginRequest> Create_LoginRequest(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<LoginRequest> objectInfo;
            JsonConverter? customConverter;
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(LoginRequest))) is not null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<LoginRequest>(options, customConverter);
            }
            else
            {
                // Reading creates a LoginRequest with its parameterless constructor;
                // LoginRequestPropInit runs when the serializer asks for property metadata.
                JsonObjectInfoValues<LoginRequest> objectInfoInit = new()
                {
                    ObjectCreator = () => new LoginRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => LoginRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = LoginRequestSerializeHandler
                };

                objectInfo = JsonMetadataServices.CreateObjectInfo<LoginRequest>(options, objectInfoInit);
            }

            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// Email at index 0 and Password at index 1, both strings whose setters accept a JSON null
        /// as null.
        /// </summary>
        private static JsonPropertyInfo[] LoginRequestPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[2];

            var info0 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LoginRequest),
                Converter = null,
                Getter = static obj => ((LoginRequest)obj).Email,
                Setter = static (obj, value) => ((LoginRequest)obj).Email = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Email",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            var info1 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LoginRequest),
                Converter = null,
                Getter = static obj => ((LoginRequest)obj).Password,
                Setter = static (obj, value) => ((LoginRequest)obj).Password = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Password",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            return properties;
        }

        /// <summary>
        /// Writes Email, then Password, each only when non-null. PropName_email is also used by the
        /// EmailCredentialRequest and RegistrationsRequest writers, so changing that field changes
        /// the key in all three.
        /// </summary>
        private void LoginRequestSerializeHandler(Utf8JsonWriter writer, LoginRequest? value)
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

            writer.WriteEndObject();
        }

        /// <summary>
        /// RegistrationsRequest metadata. Without a registered converter, the object is read into a
        /// new RegistrationsRequest through five setters.
        /// </summary>
        private JsonTypeInfo<RegistrationsRequest> Create_RegistrationsRequest(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<RegistrationsRequest> objectInfo;
            JsonConverter? customConverter;
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(RegistrationsRequest))) is not null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<RegistrationsRequest>(options, customConverter);
            }
            else
            {
                JsonObjectInfoValues<RegistrationsRequest> objectInfoInit = new()
                {
                    ObjectCreator = () => new RegistrationsRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => RegistrationsRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = RegistrationsRequestSerializeHandler
                };

                objectInfo = JsonMetadataServices.CreateObjectInfo<RegistrationsRequest>(options, objectInfoInit);
            }

            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// Five string entries in declaration order: FirstName, LastName, Email, Password,
        /// ConfirmPassword. Adding a property means enlarging this array and filling the new index,
        /// or the array keeps a null slot.
        /// </summary>
        private static JsonPropertyInfo[] RegistrationsRequestPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[5];

            var info0 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RegistrationsRequest),
                Converter = null,
                Getter = static obj => ((RegistrationsRequest)obj).FirstName,
                Setter = static (obj, value) => ((RegistrationsRequest)obj).FirstName = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "FirstName",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            var info1 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RegistrationsRequest),
                Converter = null,
                Getter = static obj => ((RegistrationsRequest)obj).LastName,
                Setter = static (obj, value) => ((RegistrationsRequest)obj).LastName = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "LastName",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            var info2 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RegistrationsRequest),
                Converter = null,
                Getter = static obj => ((RegistrationsRequest)obj).Email,
                Setter = static (obj, value) => ((RegistrationsRequest)obj).Email = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Email",
                JsonPropertyName = null
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

            var info3 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RegistrationsRequest),
                Converter = null,
                Getter = static obj => ((RegistrationsRequest)obj).Password,
                Setter = static (obj, value) => ((RegistrationsRequest)obj).Password = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Password",
                JsonPropertyName = null
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<string>(options, info3);

            var info4 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RegistrationsRequest),
                Converter = null,
                Getter = static obj => ((RegistrationsRequest)obj).ConfirmPassword,
                Setter = static (obj, value) => ((RegistrationsRequest)obj).ConfirmPassword = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ConfirmPassword",
                JsonPropertyName = null
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo<string>(options, info4);

            return properties;
        }

        /// <summary>
        /// Writes the five strings in the same order as the metadata array, skipping each null one.
        /// FirstName "A" and Email "b" with the rest null yields two entries, PropName_firstName
        /// then PropName_email.
        /// </summary>
        private void RegistrationsRequestSerializeHandler(Utf8JsonWriter writer, RegistrationsRequest? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            if (value.FirstName != null)
            {
                writer.WriteString(PropName_firstName, value.FirstName);
            }

            if (value.LastName != null)
            {
                writer.WriteString(PropName_lastName, value.LastName);
            }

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
        /// WindingUpdateRequest metadata, chosen the same way; its two properties are an int and a
        /// WinderAction instead of strings.
        /// </summary>
        private JsonTypeInfo<WindingUpdateRequest> Create_WindingUpdateRequest(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<WindingUpdateRequest> objectInfo;
            JsonConverter? customConverter;
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(WindingUpdateRequest))) is not null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<WindingUpdateRequest>(options, customConverter);
            }
            else
            {
                // Reading builds a new WindingUpdateRequest, so a missing UserWatchId stays 0 and
                // a missing UpdatedAction stays at the enum's default value.
                JsonObjectInfoValues<WindingUpdateRequest> objectInfoInit = new()
                {
                    ObjectCreator = () => new WindingUpdateRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => WindingUpdateRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = WindingUpdateRequestSerializeHandler
                };

                objectInfo = JsonMetadataServices.CreateObjectInfo<WindingUpdateRequest>(options, objectInfoInit);
            }

            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// UserWatchId (int) at index 0 and UpdatedAction (WinderAction) at index 1. As value
        /// types, their setters assign value directly, without the null-forgiving operator the
        /// string setters use.
        /// </summary>
        private static JsonPropertyInfo[] WindingUpdateRequestPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[2];

            var info0 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WindingUpdateRequest),
                Converter = null,
                Getter = static obj => ((WindingUpdateRequest)obj).UserWatchId,
                Setter = static (obj, value) => ((WindingUpdateRequest)obj).UserWatchId = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "UserWatchId",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            // No converter is set for UpdatedAction here, so its JSON form on the metadata path
            // comes from the WinderAction handling the options resolve.
            var info1 = new JsonPropertyInfoValues<WinderAction>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(WindingUpdateRequest),
                Converter = null,
                Getter = static obj => ((WindingUpdateRequest)obj).UpdatedAction,
                Setter = static (obj, value) => ((WindingUpdateRequest)obj).UpdatedAction = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "UpdatedAction",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<WinderAction>(options, info1);

            return properties;
        }

        /// <summary>
        /// Writer that omits defaults. UserWatchId 0 with UpdatedAction None writes {}, while
        /// UserWatchId 7 with UpdatedAction None writes only the PropName_userWatchId number 7.
        /// </summary>
        private void WindingUpdateRequestSerializeHandler(Utf8JsonWriter writer, WindingUpdateRequest? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // EqualityComparer<int>.Default against default drops exactly 0; negative ids such as
            // -1 are still written.
            if (EqualityComparer<int>.Default.Equals(default, value.UserWatchId) == false)
            {
                writer.WriteNumber(PropName_userWatchId, value.UserWatchId);
            }

            // The action is compared with WinderAction.None, so None is never written by this
            // path.
            if (EqualityComparer<WinderAction>.Default.Equals(global::WELDAVIA.WatchWinder.Types.WinderAction.None, value.UpdatedAction) == false)
            {
                // The property name goes out first because Serialize on a writer emits only a
                // value; Default.WinderAction metadata then writes that value.
                writer.WritePropertyName(PropName_updatedAction);
                JsonSerializer.Serialize(writer, value.UpdatedAction, Default.WinderAction);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// CreateWatchRequest metadata, the largest request here: three strings, three ints and a
        /// Direction, under the same converter-or-object choice.
        /// </summary>
        private JsonTypeInfo<CreateWatchRequest> Create_CreateWatchRequest(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<CreateWatchRequest> objectInfo;
            JsonConverter? customConverter;
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(CreateWatchRequest))) is not null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<CreateWatchRequest>(options, customConverter);
            }
            else
            {
                // Reading uses new CreateWatchRequest(), so every property starts at null, 0 or
                // Direction.None until the JSON sets it.
                JsonObjectInfoValues<CreateWatchRequest> objectInfoInit = new()
                {
                    ObjectCreator = () => new CreateWatchRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => CreateWatchRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = CreateWatchRequestSerializeHandler
                };

                objectInfo = JsonMetadataServices.CreateObjectInfo<CreateWatchRequest>(options, objectInfoInit);
            }

            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// Seven entries in declaration order: indexes 0 to 2 are strings, 3 to 5 are ints, and 6
        /// is the Direction enum.
        /// </summary>
        private static JsonPropertyInfo[] CreateWatchRequestPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[7];

            var info0 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CreateWatchRequest),
                Converter = null,
                Getter = static obj => ((CreateWatchRequest)obj).Brand,
                Setter = static (obj, value) => ((CreateWatchRequest)obj).Brand = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Brand",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            var info1 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CreateWatchRequest),
                Converter = null,
                Getter = static obj => ((CreateWatchRequest)obj).Model,
                Setter = static (obj, value) => ((CreateWatchRequest)obj).Model = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Model",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            var info2 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CreateWatchRequest),
                Converter = null,
                Getter = static obj => ((CreateWatchRequest)obj).Movement,
                Setter = static (obj, value) => ((CreateWatchRequest)obj).Movement = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Movement",
                JsonPropertyName = null
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

            var info3 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CreateWatchRequest),
                Converter = null,
                Getter = static obj => ((CreateWatchRequest)obj).Bph,
                Setter = static (obj, value) => ((CreateWatchRequest)obj).Bph = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Bph",
                JsonPropertyName = null
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<int>(options, info3);

            var info4 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CreateWatchRequest),
                Converter = null,
                Getter = static obj => ((CreateWatchRequest)obj).LiftAngle,
                Setter = static (obj, value) => ((CreateWatchRequest)obj).LiftAngle = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "LiftAngle",
                JsonPropertyName = null
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo<int>(options, info4);

            var info5 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CreateWatchRequest),
                Converter = null,
                Getter = static obj => ((CreateWatchRequest)obj).TurnsPerDay,
                Setter = static (obj, value) => ((CreateWatchRequest)obj).TurnsPerDay = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "TurnsPerDay",
                JsonPropertyName = null
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo<int>(options, info5);

            var info6 = new JsonPropertyInfoValues<Direction>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CreateWatchRequest),
                Converter = null,
                Getter = static obj => ((CreateWatchRequest)obj).Direction,
                Setter = static (obj, value) => ((CreateWatchRequest)obj).Direction = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Direction",
                JsonPropertyName = null
            };

            properties[6] = JsonMetadataServices.CreatePropertyInfo<Direction>(options, info6);

            return properties;
        }

        /// <summary>
        /// Trace: Brand "A", Model null, Movement "M", Bph 28800, LiftAngle 0, TurnsPerDay 650 and
        /// Direction Both writes PropName_brand, PropName_movement, PropName_bph 28800,
        /// PropName_turnsPerDay 650 and PropName_direction, skipping Model and LiftAngle.
        /// </summary>
        private void CreateWatchRequestSerializeHandler(Utf8JsonWriter writer, CreateWatchRequest? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // Strings are skipped only when null; an empty string is still written.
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

            // Each int is dropped only when it is exactly 0. On reading, a missing key leaves the
            // new object's 0 in place, so the value still comes back as 0.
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

            // Direction.None is the enum's first member and so 0, the same value a missing key
            // leaves on reading. Left, Right and Both go through Default.Direction after the
            // property name.
            if (EqualityComparer<Direction>.Default.Equals(global::WELDAVIA.WatchWinder.Types.Direction.None, value.Direction) == false)
            {
                writer.WritePropertyName(PropName_direction);
                JsonSerializer.Serialize(writer, value.Direction, Default.Direction);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// CreateWinderRequest metadata for a winder id and a name, under the same
        /// converter-or-object choice.
        /// </summary>
        private JsonTypeInfo<CreateWinderRequest> Create_CreateWinderRequest(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<CreateWinderRequest> objectInfo;
            JsonConverter? customConverter;
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(CreateWinderRequest))) is not null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<CreateWinderRequest>(options, customConverter);
            }
            else
            {
                // A missing WinderId or Name stays null after reading, because the object starts
                // from its parameterless constructor.
                JsonObjectInfoValues<CreateWinderRequest> objectInfoInit = new()
                {
                    ObjectCreator = () => new CreateWinderRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => CreateWinderRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = CreateWinderRequestSerializeHandler
                };

                objectInfo = JsonMetadataServices.CreateObjectInfo<CreateWinderRequest>(options, objectInfoInit);
            }

            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// WinderId at index 0 and Name at index 1, both strings set through null-forgiving
        /// setters.
        /// </summary>
        private static JsonPropertyInfo[] CreateWinderRequestPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[2];

            var info0 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CreateWinderRequest),
                Converter = null,
                Getter = static obj => ((CreateWinderRequest)obj).WinderId,
                Setter = static (obj, value) => ((CreateWinderRequest)obj).WinderId = value!,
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
                DeclaringType = typeof(CreateWinderRequest),
                Converter = null,
                Getter = static obj => ((CreateWinderRequest)obj).Name,
                Setter = static (obj, value) => ((CreateWinderRequest)obj).Name = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Name",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            return properties;
        }

        /// <summary>
        /// Writes the PropName_winderId and PropName_name entries for non-null values; a request
        /// with both null yields {}.
        /// </summary>
        private void CreateWinderRequestSerializeHandler(Utf8JsonWriter writer, CreateWinderRequest? value)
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

            writer.WriteEndObject();
        }
    }
}
