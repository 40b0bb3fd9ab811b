/*
 * Describes an alarm rule with its category, default priority, tags and event triggers, as read or
 * written in JSON. The full constructor requires the id, name, category and default priority, and
 * copies every argument unchanged. Validate only requires Name, and AlarmModel.Validate calls it
 * for an embedded rule.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Ixdalin.Alarms.Client.Models
{
    public class AlarmRuleModel
    {
        /// <summary>
        /// Initializes a new instance of the AlarmRuleModel class.
        /// </summary>
        public AlarmRuleModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AlarmRuleModel class.
        /// </summary>
        public AlarmRuleModel(System.Guid id, string name, AlarmCategory alarmCategory, AlarmPriority defaultPriority, string description = default(string), string instructions = default(string), System.Collections.Generic.IList<string> tags = default(System.Collections.Generic.IList<string>), System.Collections.Generic.IList<AlarmEventTriggerModel> eventTriggers = default(System.Collections.Generic.IList<AlarmEventTriggerModel>))
        {
            // The lists are stored by reference, so later changes to the caller's tags or triggers
            // show up in this object.
            Id = id;
            Name = name;
            Description = description;
            Instructions = instructions;
            AlarmCategory = alarmCategory;
            Tags = tags;
            DefaultPriority = defaultPriority;
            EventTriggers = eventTriggers;
        }

        [JsonProperty(PropertyName = "id")]
        public System.Guid Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "instructions")]
        public string Instructions { get; set; }

        /// <summary>
        /// Category and default priority are non-nullable enums, so they always hold a value, even
        /// when the parameterless constructor is used.
        /// </summary>
        [JsonProperty(PropertyName = "alarmCategory")]
        public AlarmCategory AlarmCategory { get; set; }

        [JsonProperty(PropertyName = "tags")]
        public System.Collections.Generic.IList<string> Tags { get; set; }

        [JsonProperty(PropertyName = "defaultPriority")]
        public AlarmPriority DefaultPriority { get; set; }

        /// <summary>
        /// Trigger entries are not validated here, even when the list is present.
        /// </summary>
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
            // Only null fails, so an empty or very long name passes. By contrast,
            // CreateAlarmRuleCommand caps names at 64 characters.
            if (Name == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Name");
            }
        }
    }
}
