using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Ixdalin.Alarms.Client.Models
{
    /// <summary>
    /// Detaches the given triggers from a rule.
    /// </summary>
    public class RemoveEventTriggerCommand
    {
        /// <summary>
        /// Initializes a new instance of the RemoveEventTriggerCommand class.
        /// </summary>
        public RemoveEventTriggerCommand()
        {
        }

        /// <summary>
        /// Initializes a new instance of the RemoveEventTriggerCommand class.
        /// </summary>
        public RemoveEventTriggerCommand(System.Guid alarmRuled, System.Collections.Generic.IList<AlarmEventTriggerModel> eventTriggers)
        {
            AlarmRuled = alarmRuled;
            EventTriggers = eventTriggers;
        }

        /// <summary>
        /// The wire name is "alarmRuled" and must match the service contract exactly. Renaming the
        /// JSON property changes what is sent.
        /// </summary>
        [JsonProperty(PropertyName = "alarmRuled")]
        public System.Guid AlarmRuled { get; set; }

        [JsonProperty(PropertyName = "eventTriggers")]
        public System.Collections.Generic.IList<AlarmEventTriggerModel> EventTriggers { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only a null list is rejected. An empty list passes validation.
            if (EventTriggers == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "EventTriggers");
            }
        }
    }
}
