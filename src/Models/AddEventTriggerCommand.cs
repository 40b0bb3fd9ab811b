using System;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Ixdalin.Alarms.Client.Models
{
    /// <summary>
    /// Body for adding event triggers to an alarm rule.
    /// </summary>
    public class AddEventTriggerCommand
    {
        /// <summary>
        /// Initializes a new instance of the AddEventTriggerCommand class.
        /// </summary>
        public AddEventTriggerCommand()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddEventTriggerCommand class.
        /// </summary>
        public AddEventTriggerCommand(System.Guid alarmRuled, System.Collections.Generic.IList<AlarmEventTriggerModel> eventTriggers)
        {
            AlarmRuled = alarmRuled;
            EventTriggers = eventTriggers;
        }

        /// <summary>
        /// The JSON name is "alarmRuled" and must match the service's field exactly; renaming the
        /// property keeps the wire name unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "alarmRuled")]
        public System.Guid AlarmRuled { get; set; }

        [JsonProperty(PropertyName = "eventTriggers")]
        public System.Collections.Generic.IList<AlarmEventTriggerModel> EventTriggers { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A null list fails validation, but an empty list passes and is sent as [].
            if (EventTriggers == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "EventTriggers");
            }
        }
    }
}
