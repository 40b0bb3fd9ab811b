/*
 * Converts AlarmPriority to and from the exact strings used on the wire, matching case-sensitively
 * and returning null for anything unrecognized.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixdalin.Alarms.Client.Models
{
    /// <summary>
    /// Extension methods for AlarmPriority.
    /// </summary>
    internal static class AlarmPriorityEnumExtension
    {
        internal static string ToSerializedValue(this AlarmPriority? value)
        {
            // A null nullable maps to null. Otherwise the cast unwraps it and the non-nullable
            // overload does the mapping.
            return value == null ? null : ((AlarmPriority)value).ToSerializedValue();
        }

        internal static string ToSerializedValue(this AlarmPriority value)
        {
            switch( value )
            {
                case AlarmPriority.Low:
                    return "Low";
                case AlarmPriority.Normal:
                    return "Normal";
                case AlarmPriority.High:
                    return "High";
            }
            // A priority value not handled by any of the three cases falls out of the switch and
            // yields null rather than throwing.
            return null;
        }

        internal static AlarmPriority? ParseAlarmPriority(this string value)
        {
            switch( value )
            {
                case "Low":
                    return AlarmPriority.Low;
                case "Normal":
                    return AlarmPriority.Normal;
                case "High":
                    return AlarmPriority.High;
            }
            // Matching is exact, so "low", "HIGH" or a null string returns null instead of a
            // priority.
            return null;
        }
    }
}
