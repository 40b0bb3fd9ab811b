/*
 * Data shape of one alarm as exchanged in JSON, including an optional embedded rule and a list of
 * detail entries. The full constructor requires the identifying, classifying and creation fields
 * and leaves the rest optional. Validate checks only that three strings are non-null, then
 * delegates to the embedded rule's own check. The value-typed fields always hold something, so
 * validation cannot tell them apart from missing data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Ixdalin.Alarms.Client.Models
{
    public class AlarmModel
    {
        /// <summary>
        /// Initializes a new instance of the AlarmModel class.
        /// </summary>
        public AlarmModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AlarmModel class.
        /// </summary>
        public AlarmModel(System.Guid id, string name, string sourceId, AlarmStatus alarmStatus, AlarmPriority alarmPriority, AlarmCategory alarmCategory, System.DateTimeOffset createdOn, string createdBy, System.Guid? alarmRuleId = default(System.Guid?), AlarmRuleModel alarmRule = default(AlarmRuleModel), string description = default(string), string instructions = default(string), string notes = default(string), System.Collections.Generic.IList<AlarmDetailModel> alarmDetails = default(System.Collections.Generic.IList<AlarmDetailModel>), string owner = default(string), System.DateTimeOffset? lastUpdatedOn = default(System.DateTimeOffset?), string lastUpdatedBy = default(string), System.DateTimeOffset? resolvedOn = default(System.DateTimeOffset?), string resolvedBy = default(string), string resolution = default(string), string divisionId = default(string))
        {
            // The rule id and the embedded rule are stored independently, and nothing here keeps
            // them consistent. One can be set while the other is null.
            AlarmRuleId = alarmRuleId;
            AlarmRule = alarmRule;
            Id = id;
            Name = name;
            Description = description;
            Instructions = instructions;
            Notes = notes;
            SourceId = sourceId;
            AlarmDetails = alarmDetails;
            AlarmStatus = alarmStatus;
            AlarmPriority = alarmPriority;
            AlarmCategory = alarmCategory;
            Owner = owner;
            CreatedOn = createdOn;
            CreatedBy = createdBy;
            LastUpdatedOn = lastUpdatedOn;
            LastUpdatedBy = lastUpdatedBy;
            ResolvedOn = resolvedOn;
            ResolvedBy = resolvedBy;
            Resolution = resolution;
            DivisionId = divisionId;
        }

        [JsonProperty(PropertyName = "alarmRuleId")]
        public System.Guid? AlarmRuleId { get; set; }

        [JsonProperty(PropertyName = "alarmRule")]
        public AlarmRuleModel AlarmRule { get; set; }

        /// <summary>
        /// Id is a non-nullable Guid, so it always holds a value and Validate never reports it as
        /// missing.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public System.Guid Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "instructions")]
        public string Instructions { get; set; }

        [JsonProperty(PropertyName = "notes")]
        public string Notes { get; set; }

        [JsonProperty(PropertyName = "sourceId")]
        public string SourceId { get; set; }

        /// <summary>
        /// AlarmDetails may be null, and Validate does not inspect its entries.
        /// </summary>
        [JsonProperty(PropertyName = "alarmDetails")]
        public System.Collections.Generic.IList<AlarmDetailModel> AlarmDetails { get; set; }

        /// <summary>
        /// Status, priority and category are non-nullable enums, so an object built with the
        /// parameterless constructor still carries each enum's default member.
        /// </summary>
        [JsonProperty(PropertyName = "alarmStatus")]
        public AlarmStatus AlarmStatus { get; set; }

        [JsonProperty(PropertyName = "alarmPriority")]
        public AlarmPriority AlarmPriority { get; set; }

        [JsonProperty(PropertyName = "alarmCategory")]
        public AlarmCategory AlarmCategory { get; set; }

        [JsonProperty(PropertyName = "owner")]
        public string Owner { get; set; }

        /// <summary>
        /// CreatedOn is a value type and is always present, unlike the nullable LastUpdatedOn and
        /// ResolvedOn below.
        /// </summary>
        [JsonProperty(PropertyName = "createdOn")]
        public System.DateTimeOffset CreatedOn { get; set; }

        [JsonProperty(PropertyName = "createdBy")]
        public string CreatedBy { get; set; }

        /// <summary>
        /// The last-updated and resolved fields are nullable pairs of time and user. Nothing links
        /// a time to its user, so either one can be set alone.
        /// </summary>
        [JsonProperty(PropertyName = "lastUpdatedOn")]
        public System.DateTimeOffset? LastUpdatedOn { get; set; }

        [JsonProperty(PropertyName = "lastUpdatedBy")]
        public string LastUpdatedBy { get; set; }

        [JsonProperty(PropertyName = "resolvedOn")]
        public System.DateTimeOffset? ResolvedOn { get; set; }

        [JsonProperty(PropertyName = "resolvedBy")]
        public string ResolvedBy { get; set; }

        [JsonProperty(PropertyName = "resolution")]
        public string Resolution { get; set; }

        [JsonProperty(PropertyName = "divisionId")]
        public string DivisionId { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Checks run in the order Name, SourceId, CreatedBy, and the first failure throws. If
            // both Name and CreatedBy are null, only Name is reported. Empty strings pass, because
            // only null is rejected.
            if (Name == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Name");
            }
            if (SourceId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "SourceId");
            }
            if (CreatedBy == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "CreatedBy");
            }
            // The embedded rule is optional, so it is validated only when present. A rule with a
            // null Name throws from here and surfaces as a failure of this alarm's validation.
            if (AlarmRule != null)
            {
                AlarmRule.Validate();
            }
        }
    }
}
