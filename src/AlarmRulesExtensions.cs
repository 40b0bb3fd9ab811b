using System;
using System.Threading;
using System.Threading.Tasks;
using Ixdalin.Alarms.Client;
using Ixdalin.Alarms.Client.Models;
namespace Ixdalin.Alarms.Client
{
    /// <summary>
    /// Extension methods for AlarmRules.
    /// </summary>
    public static class AlarmRulesExtensions
    {
        /// <summary>
        /// Retrieves all alarm rules currently alive.
        /// </summary>
        /// <remarks>
        /// Retrieves all alarm rules currently alive.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='apiVersion'>
        /// Request parameter for API version
        /// </param>
        public static System.Collections.Generic.IList<Ixdalin.Alarms.Client.Models.AlarmRuleModel> GetAll(this IAlarmRules operations, string apiVersion = default(string))
        {
            // Blocks the calling thread until the async call completes. GetAwaiter().GetResult()
            // rethrows the original exception instead of wrapping it in an AggregateException, so
            // callers see the same errors as with GetAllAsync. Calling this from a thread with a
            // single-threaded synchronization context is only kept from deadlocking by the
            // ConfigureAwait(false) in the async method.
            return operations.GetAllAsync(apiVersion).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Retrieves all alarm rules currently alive.
        /// </summary>
        /// <remarks>
        /// Retrieves all alarm rules currently alive.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='apiVersion'>
        /// Request parameter for API version
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<System.Collections.Generic.IList<Ixdalin.Alarms.Client.Models.AlarmRuleModel>> GetAllAsync(this IAlarmRules operations, string apiVersion = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only the deserialized body is returned; the HTTP response wrapper is disposed on
            // leaving the using block, so headers and status are not available to callers of this
            // method. Callers who need them should call GetAllWithHttpMessagesAsync directly.
            // Passing null for custom headers means no extra headers are added.
            using (var _result = await operations.GetAllWithHttpMessagesAsync(apiVersion, null, cancellationToken).ConfigureAwait(false))
            {
                // The list may be null if the service returns no content; this method does not
                // replace it with an empty list.
                return _result.Body;
            }
        }

        /// <summary>
        /// Create a new alarm rule from a user selected templates and required arguments.
        /// </summary>
        /// <remarks>
        /// You need to provide a list of all objects/platforms that trigger an alarm on
        /// 'TriggerStarted' and be receiving an acknowledge/release  notification on
        /// 'TriggerStopped'.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='body'>
        /// The required information.
        /// </param>
        /// <param name='apiVersion'>
        /// Request parameter for API version
        /// </param>
        public static Ixdalin.Alarms.Client.Models.AlarmRuleModel Create(this IAlarmRules operations, Ixdalin.Alarms.Client.Models.CreateAlarmRuleCommand body, string apiVersion = default(string))
        {
            // Same blocking pattern as GetAll; exceptions from the request surface unwrapped. The
            // body is passed through as is, so any validation of required fields happens in
            // CreateWithHttpMessagesAsync or on the service.
            return operations.CreateAsync(body, apiVersion).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Create a new alarm rule from a user selected templates and required arguments.
        /// </summary>
        /// <remarks>
        /// You need to provide a list of all objects/platforms that trigger an alarm on
        /// 'TriggerStarted' and be receiving an acknowledge/release  notification on
        /// 'TriggerStopped'.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='body'>
        /// The required information.
        /// </param>
        /// <param name='apiVersion'>
        /// Request parameter for API version
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<Ixdalin.Alarms.Client.Models.AlarmRuleModel> CreateAsync(this IAlarmRules operations, Ixdalin.Alarms.Client.Models.CreateAlarmRuleCommand body, string apiVersion = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The result is disposed as soon as the body is read, which releases the underlying
            // HTTP response. The body object itself is already deserialized and stays usable after
            // disposal. ConfigureAwait(false) keeps the continuation off the caller's context,
            // which the blocking Create wrapper relies on.
            using (var _result = await operations.CreateWithHttpMessagesAsync(body, apiVersion, null, cancellationToken).ConfigureAwait(false))
            {
                // The created rule as returned by the service, not the command that was sent.
                return _result.Body;
            }
        }

        /// <summary>
        /// Retrieves an active alarm rule
        /// </summary>
        /// <remarks>
        /// Retrieves a specific alarm rule.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='apiVersion'>
        /// Request parameter for API version
        /// </param>
        public static Ixdalin.Alarms.Client.Models.AlarmRuleModel Get(this IAlarmRules operations, System.Guid alarmRuleId, string apiVersion = default(string))
        {
            // Blocks until GetAsync completes and rethrows its exception unwrapped.
            return operations.GetAsync(alarmRuleId, apiVersion).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Retrieves an active alarm rule
        /// </summary>
        /// <remarks>
        /// Retrieves a specific alarm rule.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='apiVersion'>
        /// Request parameter for API version
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<Ixdalin.Alarms.Client.Models.AlarmRuleModel> GetAsync(this IAlarmRules operations, System.Guid alarmRuleId, string apiVersion = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The rule id is a Guid value type, so it can never be null here. An empty Guid is
            // still sent as is.
            using (var _result = await operations.GetWithHttpMessagesAsync(alarmRuleId, apiVersion, null, cancellationToken).ConfigureAwait(false))
            {
                // Returning from inside the using block still disposes the response before the
                // caller receives the body.
                return _result.Body;
            }
        }

        /// <summary>
        /// Removes an event trigger from a rule
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='body'>
        /// Event to trigger alarm and alarm acknowledge respectively
        /// </param>
        /// <param name='apiVersion'>
        /// Request parameter for API version
        /// </param>
        public static void RemoveEventTrigger(this IAlarmRules operations, Ixdalin.Alarms.Client.Models.RemoveEventTriggerCommand body, string apiVersion = default(string))
        {
            // There is no response body to return, so the synchronous wrapper only waits for
            // completion and lets failures propagate as exceptions.
            operations.RemoveEventTriggerAsync(body, apiVersion).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Removes an event trigger from a rule
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='body'>
        /// Event to trigger alarm and alarm acknowledge respectively
        /// </param>
        /// <param name='apiVersion'>
        /// Request parameter for API version
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task RemoveEventTriggerAsync(this IAlarmRules operations, Ixdalin.Alarms.Client.Models.RemoveEventTriggerCommand body, string apiVersion = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            (await operations.RemoveEventTriggerWithHttpMessagesAsync(body, apiVersion, null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        /// <summary>
        /// Adds an event trigger to an existing rule
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='body'>
        /// Event to trigger alarm and alarm acknowledge respectively
        /// </param>
        /// <param name='apiVersion'>
        /// Request parameter for API version
        /// </param>
        public static void AddEventTrigger(this IAlarmRules operations, Ixdalin.Alarms.Client.Models.AddEventTriggerCommand body, string apiVersion = default(string))
        {
            // Waits for AddEventTriggerAsync to finish. A failed request surfaces here as the
            // original exception, not as a return value.
            operations.AddEventTriggerAsync(body, apiVersion).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Adds an event trigger to an existing rule
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='body'>
        /// Event to trigger alarm and alarm acknowledge respectively
        /// </param>
        /// <param name='apiVersion'>
        /// Request parameter for API version
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task AddEventTriggerAsync(this IAlarmRules operations, Ixdalin.Alarms.Client.Models.AddEventTriggerCommand body, string apiVersion = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            (await operations.AddEventTriggerWithHttpMessagesAsync(body, apiVersion, null, cancellationToken).ConfigureAwait(false)).Dispose();
        }
    }
}
