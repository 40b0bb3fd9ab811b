using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Ixdalin.Alarms.Client.Models
{
    /// <summary>
    /// Body of the accept call; only the alarm id is sent.
    /// </summary>
    public class AcceptAlarmCommand
    {
        /// <summary>
        /// Initializes a new instance of the AcceptAlarmCommand class.
        /// </summary>
        public AcceptAlarmCommand()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AcceptAlarmCommand class.
        /// </summary>
        public AcceptAlarmCommand(System.Guid alarmId)
        {
            // Sent as "alarmId"; an empty Guid is sent like any other value.
            AlarmId = alarmId;
        }

        /// <summary>
        /// Validate checks nothing, because a Guid can never be null.
        /// </summary>
        [JsonProperty(PropertyName = "alarmId")]
        public System.Guid AlarmId { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
        }
    }
}
