/*
 * Carries one event attached to an alarm through AlarmAuditTrailModel.AlarmDetails. Every property
 * is optional and nullable, and the constructor only assigns its arguments. Unlike the other alarm
 * models, it has no Validate method, so no check runs on it. EventData holds free-form string
 * key/value pairs.
 */
using System;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Ixdalin.Alarms.Client.Models
{
    public class AlarmDetailModel
    {
        /// <summary>
        /// Initializes a new instance of the AlarmDetailModel class.
        /// </summary>
        public AlarmDetailModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AlarmDetailModel class.
        /// </summary>
        public AlarmDetailModel(string eventSourceId = default(string), string eventSourceName = default(string), System.Guid? eventGuid = default(System.Guid?), string eventExternId = default(string), System.DateTimeOffset? eventTimestamp = default(System.DateTimeOffset?), string eventDomainId = default(string), string eventTypeId = default(string), string eventName = default(string), System.Collections.Generic.IDictionary<string, string> eventData = default(System.Collections.Generic.IDictionary<string, string>))
        {
            // All parameters have defaults, yet new AlarmDetailModel() binds to the parameterless
            // constructor, because C# prefers the overload that needs no defaults filled in.
            EventSourceId = eventSourceId;
            EventSourceName = eventSourceName;
            EventGuid = eventGuid;
            EventExternId = eventExternId;
            EventTimestamp = eventTimestamp;
            EventDomainId = eventDomainId;
            EventTypeId = eventTypeId;
            EventName = eventName;
            EventData = eventData;
        }

        [JsonProperty(PropertyName = "eventSourceId")]
        public string EventSourceId { get; set; }

        [JsonProperty(PropertyName = "eventSourceName")]
        public string EventSourceName { get; set; }

        /// <summary>
        /// Two separate identifiers, a nullable Guid and a free-form string; either, both or
        /// neither may be set.
        /// </summary>
        [JsonProperty(PropertyName = "eventGuid")]
        public System.Guid? EventGuid { get; set; }

        [JsonProperty(PropertyName = "eventExternId")]
        public string EventExternId { get; set; }

        /// <summary>
        /// DateTimeOffset keeps the event's own UTC offset alongside the instant.
        /// </summary>
        [JsonProperty(PropertyName = "eventTimestamp")]
        public System.DateTimeOffset? EventTimestamp { get; set; }

        [JsonProperty(PropertyName = "eventDomainId")]
        public string EventDomainId { get; set; }

        [JsonProperty(PropertyName = "eventTypeId")]
        public string EventTypeId { get; set; }

        [JsonProperty(PropertyName = "eventName")]
        public string EventName { get; set; }

        /// <summary>
        /// Values are strings only, so numbers and dates must be text. The dictionary is stored by
        /// reference, so later changes by the caller show up here.
        /// </summary>
        [JsonProperty(PropertyName = "eventData")]
        public System.Collections.Generic.IDictionary<string, string> EventData { get; set; }
    }
}
