using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixdalin.Alarms.Client.Models
{
    /// <summary>
    /// Defines values for AlarmCategory.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AlarmCategory
    {
        /// <summary>
        /// The EnumMember value is the text on the wire, so renaming a member keeps its JSON unless
        /// the value is changed as well.
        /// </summary>
        [EnumMember(Value = "Maintenance")]
        Maintenance,
        [EnumMember(Value = "Warning")]
        Warning,
        [EnumMember(Value = "Critical")]
        Critical,
        [EnumMember(Value = "Threat")]
        Threat
    }
}
