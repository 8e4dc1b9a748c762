#nullable disable

using System.Collections.Generic;
using System.Text.Json.Serialization;
using WELDAVIA.WatchWinder.Types.Dtos;
using WELDAVIA.WatchWinder.Types.Requests;
using WELDAVIA.WatchWinder.Types.Responses;

namespace WELDAVIA.WatchWinder.Types.SerializerContexts
{
    /// <summary>
    /// Source-generated json context for serializing and deserializing JSON.
    /// </summary>
    [JsonSerializable(typeof(DevicesStatusDto))]
    [JsonSerializable(typeof(HashDto))]
    [JsonSerializable(typeof(UpdateWindingDto))]
    [JsonSerializable(typeof(ProfileDto))]

    [JsonSerializable(typeof(LoginRequest))]
    [JsonSerializable(typeof(RegistrationsRequest))]
    [JsonSerializable(typeof(EmailCredentialRequest))]
    [JsonSerializable(typeof(CreateWatchRequest))]
    [JsonSerializable(typeof(CreateWinderRequest))]
    [JsonSerializable(typeof(AddWatchRequest))]
    [JsonSerializable(typeof(WindingUpdateRequest))]

    [JsonSerializable(typeof(LoginResponse))]
    [JsonSerializable(typeof(WinderResponse))]
    [JsonSerializable(typeof(List<WinderResponse>))]
    [JsonSerializable(typeof(List<WindingDataResponse>))]
    [JsonSerializable(typeof(List<StatisticResponse>))]
    [JsonSerializable(typeof(List<UserManagementResponse>))]
    [JsonSerializable(typeof(WindingDataResponse))]
    [JsonSerializable(typeof(StatisticResponse))]
    [JsonSerializable(typeof(WatchResponse))]
    [JsonSerializable(typeof(FirmwareResponse))]
    [JsonSerializable(typeof(List<WatchResponse>))]
    [JsonSerializable(typeof(UserManagementResponse))]

    [JsonSerializable(typeof(string))]
    [JsonSerializable(typeof(List<string>))]
    public sealed partial class WatchApiJsonContext : JsonSerializerContext
    {
    }
}
