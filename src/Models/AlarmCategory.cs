namespace Ixdalin.Alarms.Client.Models
{
    /// <summary>
    /// Members are ordered Maintenance to Threat; reordering changes their numeric values and the
    /// default of non-nullable fields.
    /// </summary>
    public enum AlarmCategory
    {
        Maintenance,
        Warning,
        Critical,
        Threat
    }

    internal static class AlarmCategoryEnumExtension
    {
        /// <summary>
        /// A null category stays null instead of being mapped to a string.
        /// </summary>
        internal static string ToSerializedValue(this AlarmCategory? value) =>
            value?.ToSerializedValue();

        /// <summary>
        /// The strings match the member names exactly; an undefined numeric value returns null.
        /// </summary>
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
                default:
                    return null;
            }
        }

        /// <summary>
        /// Matching is case-sensitive, so "warning" or null returns null rather than a category.
        /// </summary>
        internal static AlarmCategory? ParseAlarmCategory(this string value)
        {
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
