using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Ixdalin.Alarms.Client.Models
{
    /// <summary>
    /// Marks alarms deleted, either by age, by id list, or both. The resolution text is required.
    /// </summary>
    public class MarkDeleteAlarmCommand
    {
        /// <summary>
        /// Initializes a new instance of the MarkDeleteAlarmCommand class.
        /// </summary>
        public MarkDeleteAlarmCommand()
        {
        }

        /// <summary>
        /// Initializes a new instance of the MarkDeleteAlarmCommand class.
        /// </summary>
        public MarkDeleteAlarmCommand(string resolution, System.DateTimeOffset? deleteOlderThan = default(System.DateTimeOffset?), System.Collections.Generic.IList<System.Guid?> alarmIds = default(System.Collections.Generic.IList<System.Guid?>))
        {
            // DeleteOlderThan and AlarmIds are both optional, and Validate does not demand either
            // one. A command with neither still passes.
            DeleteOlderThan = deleteOlderThan;
            AlarmIds = alarmIds;
            Resolution = resolution;
        }

        [JsonProperty(PropertyName = "deleteOlderThan")]
        public System.DateTimeOffset? DeleteOlderThan { get; set; }

        /// <summary>
        /// The element type is nullable, so a null entry can be sent inside the id list.
        /// </summary>
        [JsonProperty(PropertyName = "alarmIds")]
        public System.Collections.Generic.IList<System.Guid?> AlarmIds { get; set; }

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
            if (Resolution == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Resolution");
            }
        }
    }
}
