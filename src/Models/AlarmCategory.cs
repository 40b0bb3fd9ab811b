/*
 * Defines the four alarm categories and converts each one to and from its string form. The
 * StringEnumConverter attribute makes Json.NET write a category as its EnumMember text rather than
 * its number. The internal extension methods map the same four strings by hand in both directions.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixdalin.Alarms.Client.Models
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AlarmCategory
    {
        [EnumMember(Value = "Maintenance")]
        Maintenance,
        [EnumMember(Value = "Warning")]
        Warning,
        [EnumMember(Value = "Critical")]
        Critical,
        [EnumMember(Value = "Threat")]
        Threat
    }

    internal static class AlarmCategoryEnumExtension
    {
        /// <summary>
        /// The nullable overload returns null for null and otherwise defers to the switch below.
        /// </summary>
        internal static string ToSerializedValue(this AlarmCategory? value) =>
            value?.ToSerializedValue();

        internal static string ToSerializedValue(this AlarmCategory value)
        {
            switch (value)
            {
                case AlarmCategory.Maintenance:
                    return "Maintenance";
                case AlarmCategory.Warning:
                    return "Warning";
                case AlarmCategory.Critical:
                    return "Critical";
                case AlarmCategory.Threat:
                    return "Threat";
                // Reached only by a value cast from an undefined number, e.g. (AlarmCategory)7,
                // which yields null.
                default:
                    return null;
            }
        }

        internal static AlarmCategory? ParseAlarmCategory(this string value)
        {
            // Matching is exact and case-sensitive, so "warning" or null returns null rather than
            // throwing.
            switch (value)
            {
                case "Maintenance":
                    return AlarmCategory.Maintenance;
                case "Warning":
                    return AlarmCategory.Warning;
                case "Critical":
                    return AlarmCategory.Critical;
                case "Threat":
                    return AlarmCategory.Threat;
            }
            return null;
        }
    }
}
