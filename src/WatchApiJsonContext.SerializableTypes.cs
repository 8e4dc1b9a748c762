namespace WELDAVIA.WatchWinder.Types.SerializerContexts;

using Dtos;
using Requests;
using Responses;
using System.Collections.Generic;
using System.Text.Json.Serialization;

[JsonSerializable(typeof(string))]
[JsonSerializable(typeof(DevicesStatusDto))]
[JsonSerializable(typeof(HashDto))]
[JsonSerializable(typeof(ProfileDto))]
[JsonSerializable(typeof(UpdateWindingDto))]
[JsonSerializable(typeof(AddWatchRequest))]
[JsonSerializable(typeof(EmailCredentialRequest))]
[JsonSerializable(typeof(LoginRequest))]
[JsonSerializable(typeof(RegistrationsRequest))]
[JsonSerializable(typeof(WindingUpdateRequest))]
[JsonSerializable(typeof(CreateWatchRequest))]
[JsonSerializable(typeof(CreateWinderRequest))]
[JsonSerializable(typeof(FirmwareResponse))]
[JsonSerializable(typeof(LoginResponse))]
[JsonSerializable(typeof(StatisticResponse))]
[JsonSerializable(typeof(UserManagementResponse))]
[JsonSerializable(typeof(WatchResponse))]
[JsonSerializable(typeof(WinderResponse))]
[JsonSerializable(typeof(WindingDataResponse))]
[JsonSerializable(typeof(List<WatchResponse>))]
[JsonSerializable(typeof(List<WinderResponse>))]
[JsonSerializable(typeof(List<WindingDataResponse>))]
[JsonSerializable(typeof(List<StatisticResponse>))]
[JsonSerializable(typeof(List<UserManagementResponse>))]
[JsonSerializable(typeof(List<string>))]
public sealed partial class WatchApiJsonContext : JsonSerializerContext
{
}
