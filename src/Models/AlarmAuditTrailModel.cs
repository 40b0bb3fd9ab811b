/*
 * Holds one alarm as a flat set of JSON-mapped properties: identity and text, status, priority and
 * category, creation, update and resolution stamps, its alarm rule, its event details and its
 * change history. Json.NET reads and writes each property through its JsonProperty name. Renaming
 * a C# property therefore leaves the wire format unchanged, but editing a PropertyName changes it.
 * Validate checks the three required strings, then descends into the rule and each history entry,
 * and throws ValidationException on the first failure.
 */
using System;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Ixdalin.Alarms.Client.Models
{
    public class AlarmAuditTrailModel
    {
        /// <summary>
        /// Initializes a new instance of the AlarmAuditTrailModel class.
        /// </summary>
        public AlarmAuditTrailModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AlarmAuditTrailModel class.
        /// </summary>
        public AlarmAuditTrailModel(System.Guid id, string name, string sourceId, AlarmStatus alarmStatus, AlarmPriority alarmPriority, System.DateTimeOffset createdOn, string createdBy, AlarmCategory alarmCategory, System.Guid? alarmRuleId = default(System.Guid?), AlarmRuleModel alarmRule = default(AlarmRuleModel), string description = default(string), string instructions = default(string), string notes = default(string), System.Collections.Generic.IList<AlarmDetailModel> alarmDetails = default(System.Collections.Generic.IList<AlarmDetailModel>), string owner = default(string), System.DateTimeOffset? lastUpdatedOn = default(System.DateTimeOffset?), string lastUpdatedBy = default(string), System.DateTimeOffset? resolvedOn = default(System.DateTimeOffset?), string resolvedBy = default(string), string resolution = default(string), System.Collections.Generic.IList<AlarmHistoryModel> alarmHistories = default(System.Collections.Generic.IList<AlarmHistoryModel>), string divisionId = default(string))
        {
            // Required values come first and optional ones default to null. Each argument is
            // assigned unchecked, and lists and the rule are kept by reference, so call Validate
            // to enforce the required strings.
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
            Owner = owner;
            CreatedOn = createdOn;
            CreatedBy = createdBy;
            LastUpdatedOn = lastUpdatedOn;
            LastUpdatedBy = lastUpdatedBy;
            ResolvedOn = resolvedOn;
            ResolvedBy = resolvedBy;
            Resolution = resolution;
            AlarmHistories = alarmHistories;
            AlarmCategory = alarmCategory;
            DivisionId = divisionId;
        }

        /// <summary>
        /// The id and the embedded rule are set independently; nothing here keeps them in
        /// agreement, and either may be null without the other.
        /// </summary>
        [JsonProperty(PropertyName = "alarmRuleId")]
        public System.Guid? AlarmRuleId { get; set; }

        [JsonProperty(PropertyName = "alarmRule")]
        public AlarmRuleModel AlarmRule { get; set; }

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
        /// Validate never walks this list, because AlarmDetailModel has no Validate method.
        /// </summary>
        [JsonProperty(PropertyName = "alarmDetails")]
        public System.Collections.Generic.IList<AlarmDetailModel> AlarmDetails { get; set; }

        /// <summary>
        /// The constructor requires status and priority, and Validate does not null-check either of
        /// them.
        /// </summary>
        [JsonProperty(PropertyName = "alarmStatus")]
        public AlarmStatus AlarmStatus { get; set; }

        [JsonProperty(PropertyName = "alarmPriority")]
        public AlarmPriority AlarmPriority { get; set; }

        [JsonProperty(PropertyName = "owner")]
        public string Owner { get; set; }

        /// <summary>
        /// CreatedOn is required and non-nullable, while LastUpdatedOn and ResolvedOn are nullable
        /// and stay null until set.
        /// </summary>
        [JsonProperty(PropertyName = "createdOn")]
        public System.DateTimeOffset CreatedOn { get; set; }

        [JsonProperty(PropertyName = "createdBy")]
        public string CreatedBy { get; set; }

        [JsonProperty(PropertyName = "lastUpdatedOn")]
        public System.DateTimeOffset? LastUpdatedOn { get; set; }

        [JsonProperty(PropertyName = "lastUpdatedBy")]
        public string LastUpdatedBy { get; set; }

        /// <summary>
        /// ResolvedOn, ResolvedBy and Resolution are separate optional fields; nothing requires
        /// them to be set together.
        /// </summary>
        [JsonProperty(PropertyName = "resolvedOn")]
        public System.DateTimeOffset? ResolvedOn { get; set; }

        [JsonProperty(PropertyName = "resolvedBy")]
        public string ResolvedBy { get; set; }

        [JsonProperty(PropertyName = "resolution")]
        public string Resolution { get; set; }

        /// <summary>
        /// Entries may be null; Validate skips them.
        /// </summary>
        [JsonProperty(PropertyName = "alarmHistories")]
        public System.Collections.Generic.IList<AlarmHistoryModel> AlarmHistories { get; set; }

        /// <summary>
        /// Possible values include: 'Maintenance', 'Warning', 'Critical', 'Threat'
        /// </summary>
        [JsonProperty(PropertyName = "alarmCategory")]
        public AlarmCategory AlarmCategory { get; set; }

        /// <summary>
        /// An optional free-form string that no check here touches.
        /// </summary>
        [JsonProperty(PropertyName = "divisionId")]
        public string DivisionId { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only null is rejected, and the checks run in this order, so with Name and SourceId
            // both null the exception names Name.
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
            // A missing rule passes; a present one must pass its own Validate, whose exception
            // propagates unchanged.
            if (AlarmRule != null)
            {
                AlarmRule.Validate();
            }
            // The base AlarmHistoryModel.Validate has an empty body, so this loop throws only when
            // an entry's type overrides it.
            if (AlarmHistories != null)
            {
                foreach (var element in AlarmHistories)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
        }
    }
}
