// Stand-in for RestSharp.Deserializers.JsonDeserializer, which no served RestSharp holds: it hands
// on to the served package's RestSharp.Serialization.Json.JsonSerializer.
namespace RestSharp.Deserializers
{
    public class JsonDeserializer : RestSharp.Serialization.Json.JsonSerializer
    {
    }
}
