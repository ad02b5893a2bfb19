/*
 * Holds one column's JSON "name" and "raw" flag, where Raw defaults to false.
 */
using Newtonsoft.Json;

namespace ZenriTia
{
    public class ApiColumnDefinition
    {
        [JsonProperty("name")]
        public string Name { get; set; } = string.Empty;

        [JsonProperty("raw")]
        public bool Raw { get; set; } = false;
    }
}
