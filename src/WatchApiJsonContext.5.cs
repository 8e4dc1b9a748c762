using System.Collections.Generic;
using System.Text.Json.Serialization;
using WELDAVIA.WatchWinder.Types.Dtos;
using WELDAVIA.WatchWinder.Types.Requests;
using WELDAVIA.WatchWinder.Types.Responses;

namespace WELDAVIA.WatchWinder.Types.SerializerContexts;

[JsonSerializable(typeof(List<WatchResponse>))]
[JsonSerializable(typeof(List<WinderResponse>))]
[JsonSerializable(typeof(WinderResponse))]
[JsonSerializable(typeof(WatchResponse))]
[JsonSerializable(typeof(WindingUpdateRequest))]
[JsonSerializable(typeof(CreateWatchRequest))]
[JsonSerializable(typeof(CreateWinderRequest))]
[JsonSerializable(typeof(FirmwareResponse))]
[JsonSerializable(typeof(List<WindingDataResponse>))]
[JsonSerializable(typeof(UpdateWindingDto))]
[JsonSerializable(typeof(string))]
[JsonSerializable(typeof(List<string>))]
[JsonSerializable(typeof(LoginResponse))]
[JsonSerializable(typeof(EmailCredentialRequest))]
[JsonSerializable(typeof(LoginRequest))]
[JsonSerializable(typeof(RegistrationsRequest))]
[JsonSerializable(typeof(DevicesStatusDto))]
[JsonSerializable(typeof(List<StatisticResponse>))]
[JsonSerializable(typeof(StatisticResponse))]
[JsonSerializable(typeof(AddWatchRequest))]
[JsonSerializable(typeof(List<UserManagementResponse>))]
[JsonSerializable(typeof(UserManagementResponse))]
[JsonSerializable(typeof(WindingDataResponse))]
[JsonSerializable(typeof(ProfileDto))]
[JsonSerializable(typeof(HashDto))]
public sealed partial class WatchApiJsonContext : JsonSerializerContext
{
}
