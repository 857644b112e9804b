/*
 * Holds six integer readings as a serializable record. Each property carries matching
 * System.Text.Json and Newtonsoft.Json attributes, so both serializers read and write the same
 * camelCase keys.
 */
using System.Text.Json.Serialization;

namespace RenneVik.Earthwork.Gps51
{
    /// <summary>
    /// Implements IEntity. Every property is virtual and stays 0 when its key is missing from the
    /// JSON.
    /// </summary>
    public class UniFuelData:IEntity
    {
        /// <summary>
        /// Renaming a key means editing both attributes, or the two serializers will disagree.
        /// </summary>
        [JsonPropertyName("totalRunningAd")]
        [Newtonsoft.Json.JsonProperty("totalRunningAd")]
        public virtual int TotalRunningAd { get; set; }
        [JsonPropertyName("totalNotRunningAd")]
        [Newtonsoft.Json.JsonProperty("totalNotRunningAd")]
        public virtual int TotalNotRunningAd { get; set; }
        [JsonPropertyName("ad0")]
        [Newtonsoft.Json.JsonProperty("ad0")]
        public virtual int Ad0 { get; set; }
        [JsonPropertyName("ad1")]
        [Newtonsoft.Json.JsonProperty("ad1")]
        public virtual int Ad1 { get; set; }
        [JsonPropertyName("ad2")]
        [Newtonsoft.Json.JsonProperty("ad2")]
        public virtual int Ad2 { get; set; }
        [JsonPropertyName("ad3")]
        [Newtonsoft.Json.JsonProperty("ad3")]
        public virtual int Ad3 { get; set; }

    }
}
