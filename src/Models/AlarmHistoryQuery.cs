/*
 * Filter and paging criteria for searching alarm history, serialized to JSON under the camel-case
 * names given in each attribute. Every field is optional. The parameterless constructor leaves all
 * of them null, and the full constructor copies its arguments into the properties without checks
 * or defaults.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Ixdalin.Alarms.Client.Models
{
    public class AlarmHistoryQuery
    {
        /// <summary>
        /// Initializes a new instance of the AlarmHistoryQuery class.
        /// </summary>
        public AlarmHistoryQuery()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AlarmHistoryQuery class.
        /// </summary>
        public AlarmHistoryQuery(System.Guid? alarmRuleId = default(System.Guid?), string sourceId = default(string), AlarmPriority? priority = default(AlarmPriority?), System.Collections.Generic.IList<AlarmStatus?> status = default(System.Collections.Generic.IList<AlarmStatus?>), string owner = default(string), System.DateTimeOffset? createdFrom = default(System.DateTimeOffset?), System.DateTimeOffset? createdUntil = default(System.DateTimeOffset?), int? take = default(int?), int? skip = default(int?), string userName = default(string), System.Collections.Generic.IList<AlarmCategory?> category = default(System.Collections.Generic.IList<AlarmCategory?>))
        {
            // Arguments are stored as given, so a null argument leaves that filter unset. The
            // lists are kept by reference, not copied.
            AlarmRuleId = alarmRuleId;
            SourceId = sourceId;
            Priority = priority;
            Status = status;
            Owner = owner;
            CreatedFrom = createdFrom;
            CreatedUntil = createdUntil;
            Take = take;
            Skip = skip;
            UserName = userName;
            Category = category;
        }

        [JsonProperty(PropertyName = "alarmRuleId")]
        public System.Guid? AlarmRuleId { get; set; }

        [JsonProperty(PropertyName = "sourceId")]
        public string SourceId { get; set; }

        [JsonProperty(PropertyName = "priority")]
        public AlarmPriority? Priority { get; set; }

        /// <summary>
        /// Status can hold several values, and each entry is nullable, so the list may also contain
        /// null entries.
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public System.Collections.Generic.IList<AlarmStatus?> Status { get; set; }

        [JsonProperty(PropertyName = "owner")]
        public string Owner { get; set; }

        [JsonProperty(PropertyName = "createdFrom")]
        public System.DateTimeOffset? CreatedFrom { get; set; }

        [JsonProperty(PropertyName = "createdUntil")]
        public System.DateTimeOffset? CreatedUntil { get; set; }

        /// <summary>
        /// Take and Skip are plain nullable ints with no range check here, so zero or negative
        /// values pass through to the request unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "take")]
        public int? Take { get; set; }

        [JsonProperty(PropertyName = "skip")]
        public int? Skip { get; set; }

        [JsonProperty(PropertyName = "userName")]
        public string UserName { get; set; }

        /// <summary>
        /// Category is a list, unlike the single Priority filter, so several categories can be
        /// requested at once.
        /// </summary>
        [JsonProperty(PropertyName = "category")]
        public System.Collections.Generic.IList<AlarmCategory?> Category { get; set; }

    }
}
