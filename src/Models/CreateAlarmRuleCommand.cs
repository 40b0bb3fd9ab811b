/*
 * Request body for creating an alarm rule, with camel-case JSON names taken from the attributes.
 * Validate requires only Name and limits it to 64 characters. Category is nullable here, unlike in
 * the rule model, so it can be left out of the request.
 */
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Ixdalin.Alarms.Client.Models
{
    public class CreateAlarmRuleCommand
    {
        /// <summary>
        /// Initializes a new instance of the CreateAlarmRuleCommand class.
        /// </summary>
        public CreateAlarmRuleCommand()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CreateAlarmRuleCommand class.
        /// </summary>
        public CreateAlarmRuleCommand(string name, string description = default(string), string instructions = default(string), AlarmCategory? category = default(AlarmCategory?), System.Collections.Generic.IList<string> tags = default(System.Collections.Generic.IList<string>), System.Collections.Generic.IList<AlarmEventTriggerModel> eventTriggers = default(System.Collections.Generic.IList<AlarmEventTriggerModel>))
        {
            // Arguments are copied as given. Lists are stored by reference and their entries are
            // not checked.
            Name = name;
            Description = description;
            Instructions = instructions;
            Category = category;
            Tags = tags;
            EventTriggers = eventTriggers;
        }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "instructions")]
        public string Instructions { get; set; }

        /// <summary>
        /// Because Category is nullable, an omitted category stays null rather than defaulting to
        /// an enum member.
        /// </summary>
        [JsonProperty(PropertyName = "category")]
        public AlarmCategory? Category { get; set; }

        [JsonProperty(PropertyName = "tags")]
        public System.Collections.Generic.IList<string> Tags { get; set; }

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
            // A null Name is reported first. The following null check is therefore always true
            // when it is reached.
            if (Name == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Name");
            }
            if (Name != null)
            {
                // Length counts UTF-16 code units. A 64-character name passes, while a
                // 65-character name throws a MaxLength error with the limit 64 attached.
                if (Name.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Name", 64);
                }
            }
        }
    }
}
