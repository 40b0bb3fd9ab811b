/*
 * Maps AlarmStatus to and from the wire strings, one case per status. Matching is exact and
 * case-sensitive, and anything unrecognized maps to null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixdalin.Alarms.Client.Models
{
    /// <summary>
    /// Extension methods for AlarmStatus.
    /// </summary>
    internal static class AlarmStatusEnumExtension
    {
        internal static string ToSerializedValue(this AlarmStatus? value)
        {
            // Null stays null. A present value is unwrapped and passed to the non-nullable
            // overload.
            return value == null ? null : ((AlarmStatus)value).ToSerializedValue();
        }

        internal static string ToSerializedValue(this AlarmStatus value)
        {
            switch( value )
            {
                case AlarmStatus.New:
                    return "New";
                case AlarmStatus.InProgress:
                    return "InProgress";
                case AlarmStatus.OnHold:
                    return "OnHold";
                case AlarmStatus.Closed:
                    return "Closed";
                case AlarmStatus.Deleted:
                    return "Deleted";
            }
            // A status value not handled by any case falls out of the switch and maps to null
            // rather than throwing.
            return null;
        }

        internal static AlarmStatus? ParseAlarmStatus(this string value)
        {
            // Strings must match exactly: "InProgress" parses, but "inprogress" or "In Progress"
            // returns null.
            switch( value )
            {
                case "New":
                    return AlarmStatus.New;
                case "InProgress":
                    return AlarmStatus.InProgress;
                case "OnHold":
                    return AlarmStatus.OnHold;
                case "Closed":
                    return AlarmStatus.Closed;
                case "Deleted":
                    return AlarmStatus.Deleted;
            }
            // Null input also ends here, because a null string matches no case.
            return null;
        }
    }
}
