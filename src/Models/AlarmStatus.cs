/*
 * Alarm states, which StringEnumConverter writes to and reads from JSON as the EnumMember texts
 * New, InProgress, OnHold, Closed and Deleted instead of numbers.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixdalin.Alarms.Client.Models
{
    /// <summary>
    /// Defines values for AlarmStatus.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AlarmStatus
    {
        [EnumMember(Value = "New")]
        New,
        [EnumMember(Value = "InProgress")]
        InProgress,
        [EnumMember(Value = "OnHold")]
        OnHold,
        [EnumMember(Value = "Closed")]
        Closed,
        [EnumMember(Value = "Deleted")]
        Deleted
    }
}
