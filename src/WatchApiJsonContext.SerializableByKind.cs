using WELDAVIA.WatchWinder.Types.Dtos;
using WELDAVIA.WatchWinder.Types.Requests;
using WELDAVIA.WatchWinder.Types.Responses;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace WELDAVIA.WatchWinder.Types.SerializerContexts;

[JsonSerializable(typeof(string))]
[JsonSerializable(typeof(List<string>))]
// DTOs
[JsonSerializable(typeof(DevicesStatusDto))]
[JsonSerializable(typeof(HashDto))]
[JsonSerializable(typeof(ProfileDto))]
[JsonSerializable(typeof(UpdateWindingDto))]
// REQUESTS
[JsonSerializable(typeof(AddWatchRequest))]
[JsonSerializable(typeof(CreateWatchRequest))]
[JsonSerializable(typeof(CreateWinderRequest))]
[JsonSerializable(typeof(EmailCredentialRequest))]
[JsonSerializable(typeof(LoginRequest))]
[JsonSerializable(typeof(RegistrationsRequest))]
[JsonSerializable(typeof(WindingUpdateRequest))]
// POCOS
[JsonSerializable(typeof(FirmwareResponse))]
[JsonSerializable(typeof(List<WatchResponse>))]
[JsonSerializable(typeof(List<WinderResponse>))]
[JsonSerializable(typeof(List<WindingDataResponse>))]
[JsonSerializable(typeof(List<StatisticResponse>))]
[JsonSerializable(typeof(List<UserManagementResponse>))]
[JsonSerializable(typeof(LoginResponse))]
[JsonSerializable(typeof(StatisticResponse))]
[JsonSerializable(typeof(UserManagementResponse))]
[JsonSerializable(typeof(WatchResponse))]
[JsonSerializable(typeof(WinderResponse))]
[JsonSerializable(typeof(WindingDataResponse))]
public sealed partial class WatchApiJsonContext : JsonSerializerContext
{
}
