using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Ixdalin.Alarms.Client.Models
{
    /// <summary>
    /// Body of the reset call; only the alarm id is sent.
    /// </summary>
    public class ResetAlarmCommand
    {
        /// <summary>
        /// Initializes a new instance of the ResetAlarmCommand class.
        /// </summary>
        public ResetAlarmCommand()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ResetAlarmCommand class.
        /// </summary>
        public ResetAlarmCommand(System.Guid alarmId)
        {
            AlarmId = alarmId;
        }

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
