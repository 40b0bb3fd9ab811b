/*
 * Wraps each alarm route of the service in one method that passes the verb, path, optional
 * api-version and body to HttpOperation.SendAsync, which gives back the parsed 200 answer or
 * throws. The reads send no x-requestid: they use GET for the user list, the two counts and one
 * alarm by id, and POST for the active list because its filter is sent as a JSON body. The five
 * commands (accept, update, close, mark-delete and reset) first reject a null body and run the
 * command's own Validate. They then pass the caller's x-requestid as a header and return an
 * untyped HttpOperationResponse.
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
    /// Alarms operations.
    /// </summary>
    public interface IAlarms
    {
        Task<HttpOperationResponse<IList<AlarmModel>>> GetActiveAlarmsWithHttpMessagesAsync(string apiVersion = default(string), AlarmQuery body = default(AlarmQuery), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
        Task<HttpOperationResponse<IList<string>>> GetAlarmUsersWithHttpMessagesAsync(string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
        Task<HttpOperationResponse<int?>> GetNumberOfNewAlarmsWithHttpMessagesAsync(string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
        Task<HttpOperationResponse<int?>> GetNumberOfInProcessAlarmsWithHttpMessagesAsync(string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
        Task<HttpOperationResponse<AlarmModel>> GetWithHttpMessagesAsync(System.Guid alarmId, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// The first argument of each command becomes the x-requestid header; null leaves the
        /// header off.
        /// </summary>
        Task<HttpOperationResponse> AcceptWithHttpMessagesAsync(string xRequestid, AcceptAlarmCommand body, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
        Task<HttpOperationResponse> UpdateWithHttpMessagesAsync(string xRequestid, UpdateAlarmCommand body, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
        Task<HttpOperationResponse> CloseWithHttpMessagesAsync(string xRequestid, CloseAlarmCommand body, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
        Task<HttpOperationResponse> MarkDeleteWithHttpMessagesAsync(string xRequestid, MarkDeleteAlarmCommand body, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
        Task<HttpOperationResponse> ResetWithHttpMessagesAsync(string xRequestid, ResetAlarmCommand body, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }

    /// <summary>
    /// Alarms operations over HTTP.
    /// </summary>
    public class Alarms : IServiceOperations<AlarmsClient>, IAlarms
    {
        public Alarms(AlarmsClient client)
        {
            // A null client is rejected at construction, because every method reads its base
            // address, settings, credentials and HttpClient from Client.
            Client = client ?? throw new System.ArgumentNullException("client");
        }

        /// <summary>
        /// Gets a reference to the AlarmsClient.
        /// </summary>
        public AlarmsClient Client { get; private set; }

        public Task<HttpOperationResponse<IList<AlarmModel>>> GetActiveAlarmsWithHttpMessagesAsync(string apiVersion = default(string), AlarmQuery body = default(AlarmQuery), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This is a POST rather than a GET because the AlarmQuery filter is sent as the JSON
            // body; a null body sends the request with no content.
            return HttpOperation.SendAsync<IList<AlarmModel>>(Client, HttpMethod.Post, "api/alarms/active", apiVersion, null, body, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<IList<string>>> GetAlarmUsersWithHttpMessagesAsync(string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The answer is parsed as a list of strings; a 200 with an empty body leaves Body null
            // rather than an empty list.
            return HttpOperation.SendAsync<IList<string>>(Client, HttpMethod.Get, "api/alarms/users", apiVersion, null, null, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<int?>> GetNumberOfNewAlarmsWithHttpMessagesAsync(string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The count is nullable because a 200 with an empty body skips parsing, so callers
            // then see null, not zero.
            return HttpOperation.SendAsync<int?>(Client, HttpMethod.Get, "api/alarms/new/count", apiVersion, null, null, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<int?>> GetNumberOfInProcessAlarmsWithHttpMessagesAsync(string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This works like the new-alarm count but on the inprocess route; the service decides
            // which statuses are counted.
            return HttpOperation.SendAsync<int?>(Client, HttpMethod.Get, "api/alarms/inprocess/count", apiVersion, null, null, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<AlarmModel>> GetWithHttpMessagesAsync(System.Guid alarmId, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The id is appended in Guid.ToString's default hyphenated form; an unknown id gives a
            // non-200 answer and so an HttpOperationException.
            return HttpOperation.SendAsync<AlarmModel>(Client, HttpMethod.Get, "api/alarms/" + alarmId, apiVersion, null, null, customHeaders, cancellationToken);
        }

        public async Task<HttpOperationResponse> AcceptWithHttpMessagesAsync(string xRequestid, AcceptAlarmCommand body, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null command throws ValidationException before any request exists; after that,
            // AcceptAlarmCommand validates itself.
            HttpOperation.Validate(body, () => body.Validate());
            // This is awaited rather than returned directly because
            // Task<HttpOperationResponse<object>> does not convert to Task<HttpOperationResponse>;
            // after awaiting, the generic response converts to its base type.
            return await HttpOperation.SendAsync<object>(Client, HttpMethod.Post, "api/alarms/accept", apiVersion, xRequestid, body, customHeaders, cancellationToken).ConfigureAwait(false);
        }

        public async Task<HttpOperationResponse> UpdateWithHttpMessagesAsync(string xRequestid, UpdateAlarmCommand body, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            HttpOperation.Validate(body, () => body.Validate());
            // Update is the only PUT, and it goes to the collection path api/alarms, so the alarm
            // is named only inside UpdateAlarmCommand.
            return await HttpOperation.SendAsync<object>(Client, HttpMethod.Put, "api/alarms", apiVersion, xRequestid, body, customHeaders, cancellationToken).ConfigureAwait(false);
        }

        public async Task<HttpOperationResponse> CloseWithHttpMessagesAsync(string xRequestid, CloseAlarmCommand body, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            HttpOperation.Validate(body, () => body.Validate());
            // The resolution text is sent inside CloseAlarmCommand, next to the alarm id.
            return await HttpOperation.SendAsync<object>(Client, HttpMethod.Post, "api/alarms/close", apiVersion, xRequestid, body, customHeaders, cancellationToken).ConfigureAwait(false);
        }

        public async Task<HttpOperationResponse> MarkDeleteWithHttpMessagesAsync(string xRequestid, MarkDeleteAlarmCommand body, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            HttpOperation.Validate(body, () => body.Validate());
            // Mark-delete is a POST on its own path; MarkDeleteAlarmCommand, not the URL, says
            // which alarms are meant.
            return await HttpOperation.SendAsync<object>(Client, HttpMethod.Post, "api/alarms/markdelete", apiVersion, xRequestid, body, customHeaders, cancellationToken).ConfigureAwait(false);
        }

        public async Task<HttpOperationResponse> ResetWithHttpMessagesAsync(string xRequestid, ResetAlarmCommand body, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // ResetAlarmCommand.Validate is empty, so for reset only the null check here can fail
            // before sending.
            HttpOperation.Validate(body, () => body.Validate());
            return await HttpOperation.SendAsync<object>(Client, HttpMethod.Post, "api/alarms/reset", apiVersion, xRequestid, body, customHeaders, cancellationToken).ConfigureAwait(false);
        }
    }
}
