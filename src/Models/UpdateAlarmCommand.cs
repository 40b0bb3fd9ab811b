/*
 * Request body for changing an existing alarm, identified by its id, with camel-case JSON names
 * taken from the attributes. Priority and status are required, non-nullable constructor arguments,
 * so every update carries both, while the text fields are optional. Validate performs no checks at
 * all.
 */
using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Ixdalin.Alarms.Client.Models
{
    public class UpdateAlarmCommand
    {
        /// <summary>
        /// Initializes a new instance of the UpdateAlarmCommand class.
        /// </summary>
        public UpdateAlarmCommand()
        {
        }

        /// <summary>
        /// Initializes a new instance of the UpdateAlarmCommand class.
        /// </summary>
        public UpdateAlarmCommand(System.Guid alarmId, AlarmPriority alarmPriority, AlarmStatus alarmStatus, string name = default(string), string description = default(string), string instructions = default(string), string notes = default(string), string resolution = default(string))
        {
            // Values are stored without checks, so a null text argument stays null in the command.
            AlarmId = alarmId;
            Name = name;
            Description = description;
            Instructions = instructions;
            Notes = notes;
            AlarmPriority = alarmPriority;
            AlarmStatus = alarmStatus;
            Resolution = resolution;
        }

        [JsonProperty(PropertyName = "alarmId")]
        public System.Guid AlarmId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "instructions")]
        public string Instructions { get; set; }

        [JsonProperty(PropertyName = "notes")]
        public string Notes { get; set; }

        /// <summary>
        /// These are plain enums, so a command built with the parameterless constructor still holds
        /// each enum's default member instead of an absent value.
        /// </summary>
        [JsonProperty(PropertyName = "alarmPriority")]
        public AlarmPriority AlarmPriority { get; set; }

        [JsonProperty(PropertyName = "alarmStatus")]
        public AlarmStatus AlarmStatus { get; set; }

        /// <summary>
        /// Resolution is optional here, unlike in CloseAlarmCommand, whose Validate rejects a null
        /// resolution.
        /// </summary>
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
        }
    }
}
