/*
 * Builds System.Text.Json metadata for six list types inside WatchApiJsonContext: lists of
 * WatchResponse, WinderResponse, WindingDataResponse, StatisticResponse and
 * UserManagementResponse, and a list of string. Each Create_ method first looks in the options for
 * a converter registered for its exact list type and wraps it if one is found. Otherwise it builds
 * list metadata whose ObjectCreator supplies an empty List for reading and whose SerializeHandler
 * writes the array directly. The object-list handlers write every element through the matching
 * entry on the shared Default instance, while the string handler writes its elements itself.
 * Metadata is frozen only when the caller passes makeReadOnly as true.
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
        /// Returns metadata for List&lt;WatchResponse&gt;. The other Create_List methods below
        /// follow the same three steps and differ only in element type and handler.
        /// </summary>
        private JsonTypeInfo<List<WatchResponse>> Create_ListWatchResponse(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<List<WatchResponse>> objectInfo;
            JsonConverter? customConverter;
            // The Count test skips the lookup when no converters are registered. If a converter
            // for List<WatchResponse> is found, it takes over reading and writing, and the
            // SerializeHandler below is not attached.
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(List<WatchResponse>))) is not null)
            {
                // Wraps the found converter, so it reads and writes the whole list as one value.
                objectInfo = JsonMetadataServices.CreateValueInfo<List<WatchResponse>>(options, customConverter);
            }
            else
            {
                // ObjectCreator gives a fresh empty list for each JSON array that is read.
                // Elements are then added one at a time.
                JsonCollectionInfoValues<List<WatchResponse>> listInfo = new()
                {
                    ObjectCreator = () => new List<WatchResponse>(),
                    NumberHandling = default,
                    SerializeHandler = ListWatchResponseSerializeHandler
                };

                // CreateListInfo ties the list to WatchResponse as its element type, which the
                // reading path uses for every item.
                objectInfo = JsonMetadataServices.CreateListInfo<List<WatchResponse>, WatchResponse>(options, listInfo);
            }

            // With makeReadOnly true, the metadata is locked before it is returned, and any later
            // change to it throws. With false, the caller may still adjust it first.
            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// Fast-path writer. A null list becomes JSON null, an empty list becomes [], and a
        /// two-item list becomes [{...},{...}], with each object written by Default.WatchResponse.
        /// </summary>
        private void ListWatchResponseSerializeHandler(Utf8JsonWriter writer, List<WatchResponse>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            // The index loop keeps list order in the output array, and duplicate items are written
            // as often as they appear.
            for (int i = 0; i < value.Count; i++)
            {
                // Uses Default's WatchResponse metadata rather than this instance's, so element
                // output follows Default's options even when this context was built with other
                // options.
                JsonSerializer.Serialize(writer, value[i], Default.WatchResponse);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Same scheme as Create_ListWatchResponse, applied to List&lt;WinderResponse&gt;, whose
        /// elements each hold a nested WindingDataResponse.
        /// </summary>
        private JsonTypeInfo<List<WinderResponse>> Create_ListWinderResponse(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<List<WinderResponse>> objectInfo;
            JsonConverter? customConverter;
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(List<WinderResponse>))) is not null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<List<WinderResponse>>(options, customConverter);
            }
            else
            {
                JsonCollectionInfoValues<List<WinderResponse>> listInfo = new()
                {
                    ObjectCreator = () => new List<WinderResponse>(),
                    NumberHandling = default,
                    SerializeHandler = ListWinderResponseSerializeHandler
                };

                objectInfo = JsonMetadataServices.CreateListInfo<List<WinderResponse>, WinderResponse>(options, listInfo);
            }

            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// Writes null, or an array of WinderResponse objects via Default.WinderResponse; how the
        /// nested WindingData is written is left to that element metadata.
        /// </summary>
        private void ListWinderResponseSerializeHandler(Utf8JsonWriter writer, List<WinderResponse>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                JsonSerializer.Serialize(writer, value[i], Default.WinderResponse);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Metadata for List&lt;WindingDataResponse&gt;, built the same way; a converter registered
        /// in the options for this list type replaces it.
        /// </summary>
        private JsonTypeInfo<List<WindingDataResponse>> Create_ListWindingDataResponse(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<List<WindingDataResponse>> objectInfo;
            JsonConverter? customConverter;
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(List<WindingDataResponse>))) is not null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<List<WindingDataResponse>>(options, customConverter);
            }
            else
            {
                JsonCollectionInfoValues<List<WindingDataResponse>> listInfo = new()
                {
                    ObjectCreator = () => new List<WindingDataResponse>(),
                    NumberHandling = default,
                    SerializeHandler = ListWindingDataResponseSerializeHandler
                };

                objectInfo = JsonMetadataServices.CreateListInfo<List<WindingDataResponse>, WindingDataResponse>(options, listInfo);
            }

            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// A null list writes JSON null, not an empty array; each element goes through
        /// Default.WindingDataResponse.
        /// </summary>
        private void ListWindingDataResponseSerializeHandler(Utf8JsonWriter writer, List<WindingDataResponse>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                JsonSerializer.Serialize(writer, value[i], Default.WindingDataResponse);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Metadata for List&lt;StatisticResponse&gt;. Reading fills one new list per JSON array,
        /// with each item read through the StatisticResponse element metadata.
        /// </summary>
        private JsonTypeInfo<List<StatisticResponse>> Create_ListStatisticResponse(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<List<StatisticResponse>> objectInfo;
            JsonConverter? customConverter;
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(List<StatisticResponse>))) is not null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<List<StatisticResponse>>(options, customConverter);
            }
            else
            {
                JsonCollectionInfoValues<List<StatisticResponse>> listInfo = new()
                {
                    ObjectCreator = () => new List<StatisticResponse>(),
                    NumberHandling = default,
                    SerializeHandler = ListStatisticResponseSerializeHandler
                };

                objectInfo = JsonMetadataServices.CreateListInfo<List<StatisticResponse>, StatisticResponse>(options, listInfo);
            }

            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// Writes null or an array in list order, with every StatisticResponse element handed to
        /// Default.StatisticResponse.
        /// </summary>
        private void ListStatisticResponseSerializeHandler(Utf8JsonWriter writer, List<StatisticResponse>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                JsonSerializer.Serialize(writer, value[i], Default.StatisticResponse);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Metadata for List&lt;UserManagementResponse&gt;, under the same converter-or-list choice
        /// as the other lists.
        /// </summary>
        private JsonTypeInfo<List<UserManagementResponse>> Create_ListUserManagementResponse(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<List<UserManagementResponse>> objectInfo;
            JsonConverter? customConverter;
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(List<UserManagementResponse>))) is not null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<List<UserManagementResponse>>(options, customConverter);
            }
            else
            {
                JsonCollectionInfoValues<List<UserManagementResponse>> listInfo = new()
                {
                    ObjectCreator = () => new List<UserManagementResponse>(),
                    NumberHandling = default,
                    SerializeHandler = ListUserManagementResponseSerializeHandler
                };

                objectInfo = JsonMetadataServices.CreateListInfo<List<UserManagementResponse>, UserManagementResponse>(options, listInfo);
            }

            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// Writes null or an array whose UserManagementResponse elements are written by Default's
        /// metadata for that type.
        /// </summary>
        private void ListUserManagementResponseSerializeHandler(Utf8JsonWriter writer, List<UserManagementResponse>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                JsonSerializer.Serialize(writer, value[i], Default.UserManagementResponse);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// List&lt;string&gt; metadata. Unlike the object lists, its writer uses no separate
        /// element entry from Default.
        /// </summary>
        private JsonTypeInfo<List<string>> Create_ListString(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<List<string>> objectInfo;
            JsonConverter? customConverter;
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(List<string>))) is not null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<List<string>>(options, customConverter);
            }
            else
            {
                JsonCollectionInfoValues<List<string>> listInfo = new()
                {
                    ObjectCreator = () => new List<string>(),
                    NumberHandling = default,
                    SerializeHandler = ListStringSerializeHandler
                };

                objectInfo = JsonMetadataServices.CreateListInfo<List<string>, string>(options, listInfo);
            }

            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }

            return objectInfo;
        }

        /// <summary>
        /// A null list writes JSON null; otherwise the strings are written in order inside one
        /// array.
        /// </summary>
        private void ListStringSerializeHandler(Utf8JsonWriter writer, List<string>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                // Each string is written straight to the writer, and a null entry becomes JSON
                // null, so a list holding "a" and null writes ["a",null].
                writer.WriteStringValue(value[i]);
            }

            writer.WriteEndArray();
        }
    }
}
