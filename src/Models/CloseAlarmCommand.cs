using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Ixdalin.Alarms.Client.Models
{
    /// <summary>
    /// Closes one alarm. The resolution text is required.
    /// </summary>
    public class CloseAlarmCommand
    {
        /// <summary>
        /// Initializes a new instance of the CloseAlarmCommand class.
        /// </summary>
        public CloseAlarmCommand()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CloseAlarmCommand class.
        /// </summary>
        public CloseAlarmCommand(System.Guid alarmId, string resolution)
        {
            AlarmId = alarmId;
            Resolution = resolution;
        }

        /// <summary>
        /// Guid is a value type, so an unset id goes out as Guid.Empty and is not caught by
        /// Validate.
        /// </summary>
        [JsonProperty(PropertyName = "alarmId")]
        public System.Guid AlarmId { get; set; }

        [JsonProperty(PropertyName = "resolution")]
        public string Resolution { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only null fails here. An empty string passes this check.
            if (Resolution == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Resolution");
            }
        }
    }
}
