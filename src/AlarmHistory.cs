/*
 * Sends an optional AlarmHistoryQuery as the JSON body of a POST to api/alarmhistory and returns
 * the service's list of audit trails through HttpOperation.SendAsync, which parses a 200 answer
 * and throws on any other status. The interface is what AlarmHistoryExtensions wraps: its
 * GetAlarmHistoryAsync disposes the response and keeps only the body.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Ixdalin.Alarms.Client.Internal;
using Ixdalin.Alarms.Client.Models;
using Microsoft.Rest;

namespace Ixdalin.Alarms.Client
{
    /// <summary>
    /// AlarmHistory operations.
    /// </summary>
    public interface IAlarmHistory
    {
        Task<HttpOperationResponse<IList<AlarmAuditTrailModel>>> GetAlarmHistoryWithHttpMessagesAsync(string apiVersion = default(string), AlarmHistoryQuery body = default(AlarmHistoryQuery), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }

    /// <summary>
    /// AlarmHistory operations over HTTP.
    /// </summary>
    public class AlarmHistory : IServiceOperations<AlarmsClient>, IAlarmHistory
    {
        public AlarmHistory(AlarmsClient client)
        {
            // A null client is rejected at construction, because the operation reads the base
            // address, serializer settings, credentials and HttpClient from Client.
            Client = client ?? throw new System.ArgumentNullException("client");
        }

        /// <summary>
        /// Gets a reference to the AlarmsClient.
        /// </summary>
        public AlarmsClient Client { get; private set; }

        public Task<HttpOperationResponse<IList<AlarmAuditTrailModel>>> GetAlarmHistoryWithHttpMessagesAsync(string apiVersion = default(string), AlarmHistoryQuery body = default(AlarmHistoryQuery), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null body sends no content at all, and no x-requestid is passed for this read.
            return HttpOperation.SendAsync<IList<AlarmAuditTrailModel>>(Client, HttpMethod.Post, "api/alarmhistory", apiVersion, null, body, customHeaders, cancellationToken);
        }
    }
}
