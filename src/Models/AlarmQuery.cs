/*
 * Filter criteria for searching current alarms, serialized under the camel-case names in each
 * attribute. Compared with the history query, it offers Take but has no Skip, user name or
 * category filters. Every field is optional, and the full constructor copies its arguments as
 * given.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Ixdalin.Alarms.Client.Models
{
    public class AlarmQuery
    {
        /// <summary>
        /// Initializes a new instance of the AlarmQuery class.
        /// </summary>
        public AlarmQuery()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AlarmQuery class.
        /// </summary>
        public AlarmQuery(System.Guid? alarmRuleId = default(System.Guid?), string sourceId = default(string), AlarmPriority? priority = default(AlarmPriority?), System.Collections.Generic.IList<AlarmStatus?> status = default(System.Collections.Generic.IList<AlarmStatus?>), string owner = default(string), System.DateTimeOffset? createdFrom = default(System.DateTimeOffset?), System.DateTimeOffset? createdUntil = default(System.DateTimeOffset?), int? take = default(int?))
        {
            // No validation or defaulting happens here. A null argument leaves its filter unset,
            // and the Status list is kept by reference.
            AlarmRuleId = alarmRuleId;
            SourceId = sourceId;
            Priority = priority;
            Status = status;
            Owner = owner;
            CreatedFrom = createdFrom;
            CreatedUntil = createdUntil;
            Take = take;
        }

        [JsonProperty(PropertyName = "alarmRuleId")]
        public System.Guid? AlarmRuleId { get; set; }

        [JsonProperty(PropertyName = "sourceId")]
        public string SourceId { get; set; }

        [JsonProperty(PropertyName = "priority")]
        public AlarmPriority? Priority { get; set; }

        /// <summary>
        /// Each status entry is nullable, so the list may carry null entries alongside real
        /// statuses.
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public System.Collections.Generic.IList<AlarmStatus?> Status { get; set; }

        [JsonProperty(PropertyName = "owner")]
        public string Owner { get; set; }

        /// <summary>
        /// CreatedFrom and CreatedUntil are independent, and nothing checks that the start precedes
        /// the end.
        /// </summary>
        [JsonProperty(PropertyName = "createdFrom")]
        public System.DateTimeOffset? CreatedFrom { get; set; }

        [JsonProperty(PropertyName = "createdUntil")]
        public System.DateTimeOffset? CreatedUntil { get; set; }

        /// <summary>
        /// Take is unchecked here, so zero or negative counts are passed on unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "take")]
        public int? Take { get; set; }

    }
}
