/*
 * Wraps the service's alarm-rule routes under api/alarmrules: list all rules, create one, get one
 * by id, and add or remove event triggers. Each method hands its verb, path, optional api-version
 * and body to HttpOperation.SendAsync, which returns the parsed 200 answer or throws. The three
 * methods that take a command reject a null one through HttpOperation.Validate and run the
 * command's own Validate before anything is sent. None of them sets an x-requestid.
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
    /// AlarmRules operations.
    /// </summary>
    public interface IAlarmRules
    {
        /// <summary>
        /// Create, AddEventTrigger and RemoveEventTrigger take a required body; the two reads take
        /// none.
        /// </summary>
        Task<HttpOperationResponse<IList<AlarmRuleModel>>> GetAllWithHttpMessagesAsync(string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
        Task<HttpOperationResponse<AlarmRuleModel>> CreateWithHttpMessagesAsync(CreateAlarmRuleCommand body, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
        Task<HttpOperationResponse<AlarmRuleModel>> GetWithHttpMessagesAsync(System.Guid alarmRuleId, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
        Task<HttpOperationResponse> AddEventTriggerWithHttpMessagesAsync(AddEventTriggerCommand body, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
        Task<HttpOperationResponse> RemoveEventTriggerWithHttpMessagesAsync(RemoveEventTriggerCommand body, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }

    /// <summary>
    /// AlarmRules operations over HTTP.
    /// </summary>
    public class AlarmRules : IServiceOperations<AlarmsClient>, IAlarmRules
    {
        public AlarmRules(AlarmsClient client)
        {
            // A null client is rejected here, because every operation reads its base address,
            // settings, credentials and HttpClient from Client.
            Client = client ?? throw new System.ArgumentNullException("client");
        }

        /// <summary>
        /// Gets a reference to the AlarmsClient.
        /// </summary>
        public AlarmsClient Client { get; private set; }

        public Task<HttpOperationResponse<IList<AlarmRuleModel>>> GetAllWithHttpMessagesAsync(string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A plain GET with no body and no request id; the answer is parsed as a list of rules.
            return HttpOperation.SendAsync<IList<AlarmRuleModel>>(Client, HttpMethod.Get, "api/alarmrules", apiVersion, null, null, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<AlarmRuleModel>> CreateWithHttpMessagesAsync(CreateAlarmRuleCommand body, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null command throws ValidationException before any request is built; after that,
            // CreateAlarmRuleCommand runs its own checks.
            HttpOperation.Validate(body, () => body.Validate());
            // The answer is parsed as the created AlarmRuleModel, whose Id later calls use.
            return HttpOperation.SendAsync<AlarmRuleModel>(Client, HttpMethod.Post, "api/alarmrules", apiVersion, null, body, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<AlarmRuleModel>> GetWithHttpMessagesAsync(System.Guid alarmRuleId, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The id is appended in Guid.ToString's default hyphenated form, such as
            // api/alarmrules/3f2504e0-4f89-11d3-9a0c-0305e82c3301; an unknown id gives a non-200
            // answer and so an HttpOperationException.
            return HttpOperation.SendAsync<AlarmRuleModel>(Client, HttpMethod.Get, "api/alarmrules/" + alarmRuleId, apiVersion, null, null, customHeaders, cancellationToken);
        }

        public async Task<HttpOperationResponse> AddEventTriggerWithHttpMessagesAsync(AddEventTriggerCommand body, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            HttpOperation.Validate(body, () => body.Validate());
            // This is awaited rather than returned directly because
            // Task<HttpOperationResponse<object>> does not convert to Task<HttpOperationResponse>;
            // once awaited, the generic response converts to its base type and the caller sees no
            // body.
            return await HttpOperation.SendAsync<object>(Client, HttpMethod.Post, "api/alarmrules/eventtriggers", apiVersion, null, body, customHeaders, cancellationToken).ConfigureAwait(false);
        }

        public async Task<HttpOperationResponse> RemoveEventTriggerWithHttpMessagesAsync(RemoveEventTriggerCommand body, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            HttpOperation.Validate(body, () => body.Validate());
            // Removal is a POST to its own remove path, not a DELETE, so the triggers to remove
            // travel in the JSON body.
            return await HttpOperation.SendAsync<object>(Client, HttpMethod.Post, "api/alarmrules/eventtriggers/remove", apiVersion, null, body, customHeaders, cancellationToken).ConfigureAwait(false);
        }
    }
}
