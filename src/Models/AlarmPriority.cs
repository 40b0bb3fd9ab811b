/*
 * Alarm priorities, which StringEnumConverter writes to and reads from JSON as the EnumMember
 * texts Low, Normal and High instead of numbers.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixdalin.Alarms.Client.Models
{
    /// <summary>
    /// Defines values for AlarmPriority.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AlarmPriority
    {
        [EnumMember(Value = "Low")]
        Low,
        [EnumMember(Value = "Normal")]
        Normal,
        [EnumMember(Value = "High")]
        High
    }
}
