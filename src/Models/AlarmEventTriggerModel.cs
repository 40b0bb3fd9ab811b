/*
 * Holds one event trigger of an alarm rule; AddEventTriggerCommand sends these in a list. Every
 * field is optional. AddEventTriggerCommand.Validate checks only that its list is non-null, and
 * this type has no Validate, so empty triggers pass.
 */
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Ixdalin.Alarms.Client.Models
{
    public class AlarmEventTriggerModel
    {
        /// <summary>
        /// Initializes a new instance of the AlarmEventTriggerModel class.
        /// </summary>
        public AlarmEventTriggerModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AlarmEventTriggerModel class.
        /// </summary>
        public AlarmEventTriggerModel(System.Collections.Generic.IList<string> eventSourceIds = default(System.Collections.Generic.IList<string>), string eventTypeId = default(string), string eventDomainId = default(string), AlarmPriority? priorityOverride = default(AlarmPriority?))
        {
            EventSourceIds = eventSourceIds;
            EventTypeId = eventTypeId;
            EventDomainId = eventDomainId;
            PriorityOverride = priorityOverride;
        }

        /// <summary>
        /// The list may be null or empty, and it is kept by reference.
        /// </summary>
        [JsonProperty(PropertyName = "eventSourceIds")]
        public System.Collections.Generic.IList<string> EventSourceIds { get; set; }

        [JsonProperty(PropertyName = "eventTypeId")]
        public string EventTypeId { get; set; }

        [JsonProperty(PropertyName = "eventDomainId")]
        public string EventDomainId { get; set; }

        /// <summary>
        /// Null means no override. Under NullValueHandling.Ignore the key is omitted, not sent as a
        /// default priority.
        /// </summary>
        [JsonProperty(PropertyName = "priorityOverride")]
        public AlarmPriority? PriorityOverride { get; set; }
    }
}
