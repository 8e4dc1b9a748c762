/*
 * Declares a System.Text.Json source-generated serializer context, so serialization code for the
 * watch-winder DTOs, requests and responses is produced at compile time instead of being
 * discovered by reflection at run time. Each JsonSerializable entry is a root type that gets its
 * own typed accessor on the generated context, such as WatchApiJsonContext.Default.LoginRequest.
 * Callers pass that accessor or the context to JsonSerializer. A type reached neither as a listed
 * root nor through the properties of one has no generated metadata here. The List entries let
 * whole collections be sent or received as one payload.
 */
using WELDAVIA.WatchWinder.Types.Dtos;
using WELDAVIA.WatchWinder.Types.Requests;
using WELDAVIA.WatchWinder.Types.Responses;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace WELDAVIA.WatchWinder.Types.SerializerContexts;

// Default mode emits both the metadata and the fast-path serializer for each type; the plain
// string entry below omits GenerationMode and so takes the context's own setting.
[JsonSerializable(typeof(HashDto), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(ProfileDto), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(UpdateWindingDto), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(AddWatchRequest), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(CreateWatchRequest), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(CreateWinderRequest), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(LoginRequest), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(RegistrationsRequest), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(WindingUpdateRequest), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(WatchResponse), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(WinderResponse), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(LoginResponse), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(WindingDataResponse), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(StatisticResponse), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(UserManagementResponse), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(List<WatchResponse>), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(List<WinderResponse>), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(List<WindingDataResponse>), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(List<StatisticResponse>), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(List<UserManagementResponse>), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(List<string>), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(DevicesStatusDto), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(FirmwareResponse), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(EmailCredentialRequest), GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(string))]
public sealed partial class WatchApiJsonContext : JsonSerializerContext
{
}
