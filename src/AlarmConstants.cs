/*
 * Shared string constants: a scope name, two change-notification method names matching the two
 * subscription handlers, and a stream path.
 */
namespace Ixdalin.Alarms.Client
{
    public static class AlarmConstants
    {
        public const string Scope = "AlarmsApi";

        public const string AlarmOnChangedMethodName = "OnAlarmChanged";
        public const string BulkAlarmsOnChangedMethodName = "OnBulkAlarmsChanged";

        public const string AlarmStreamPath = "alarmstream";
    }
}
