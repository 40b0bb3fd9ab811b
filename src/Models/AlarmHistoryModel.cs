using System;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Ixdalin.Alarms.Client.Models
{
    /// <summary>
    /// One recorded change to an alarm, with the values before and after.
    /// </summary>
    public class AlarmHistoryModel
    {
        /// <summary>
        /// Initializes a new instance of the AlarmHistoryModel class.
        /// </summary>
        public AlarmHistoryModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AlarmHistoryModel class.
        /// </summary>
        public AlarmHistoryModel(System.DateTimeOffset changedOn, string changedBy = default(string), System.Collections.Generic.IDictionary<string, string> oldValues = default(System.Collections.Generic.IDictionary<string, string>), System.Collections.Generic.IDictionary<string, string> newValues = default(System.Collections.Generic.IDictionary<string, string>))
        {
            // ChangedOn is the only constructor argument without a default, and the only
            // non-nullable field.
            ChangedOn = changedOn;
            ChangedBy = changedBy;
            OldValues = oldValues;
            NewValues = newValues;
        }

        /// <summary>
        /// An absent changedOn deserializes to DateTimeOffset.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "changedOn")]
        public System.DateTimeOffset ChangedOn { get; set; }

        [JsonProperty(PropertyName = "changedBy")]
        public string ChangedBy { get; set; }

        /// <summary>
        /// Old and new values are flat string pairs; the dictionaries may be null or hold different
        /// key sets.
        /// </summary>
        [JsonProperty(PropertyName = "oldValues")]
        public System.Collections.Generic.IDictionary<string, string> OldValues { get; set; }

        [JsonProperty(PropertyName = "newValues")]
        public System.Collections.Generic.IDictionary<string, string> NewValues { get; set; }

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
