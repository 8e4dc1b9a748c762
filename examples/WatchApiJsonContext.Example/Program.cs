using System;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using WELDAVIA.WatchWinder.Types.SerializerContexts;

// Reads one JSON document from standard input through the named entry of WatchApiJsonContext.Default
// (DevicesStatusDto, ListWatchResponse, ...) and writes it back as the context writes it.
var entry = args.Length == 1 ? typeof(WatchApiJsonContext).GetProperty(args[0])?.GetValue(WatchApiJsonContext.Default) as JsonTypeInfo : null;
if (entry is null)
{
    Console.Error.WriteLine("usage: WatchApiJsonContext.Example <entry, such as DevicesStatusDto or ListWatchResponse> < document.json");
    return 2;
}

try
{
    Console.WriteLine(JsonSerializer.Serialize(JsonSerializer.Deserialize(Console.In.ReadToEnd(), entry), entry));
    return 0;
}
catch (JsonException error)
{
    Console.Error.WriteLine(error.Message);
    return 1;
}
