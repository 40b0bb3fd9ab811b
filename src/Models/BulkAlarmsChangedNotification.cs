/*
 * Reports a change applied to many alarms at once. The change is marked by a cutoff time instead
 * of an alarm id, plus optional request and session ids.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixdalin.Alarms.Client.Models
{
    public class BulkAlarmsChangedNotification
    {
        public DateTimeOffset ChangedUntil { get; set; }
        public AlarmChangeAction Action { get; set; }
        public Guid? RequestId { get; set; }
        public Guid? SessionId { get; set; }
    }
}
