/*
 * Describes a change to a single alarm by its id and its action, with optional request and session
 * ids that may be absent.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixdalin.Alarms.Client.Models
{
    public class AlarmChangeNotification
    {
        public Guid AlarmId { get; set; }
        public AlarmChangeAction Action { get; set; }

        public Guid? RequestId { get; set; }
        public Guid? SessionId { get; set; }

    }
}
