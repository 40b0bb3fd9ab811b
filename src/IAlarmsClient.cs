using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Ixdalin.Alarms.Client.Models;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Ixdalin.Alarms.Client
{
    /// <summary>
    /// A handle for an active alarm change subscription.
    /// </summary>
    public interface IAlarmSubscription
    {
        /// <summary>
        /// allows an IAlarm subscription instance to shutdown without creating an error condition
        /// </summary>
        /// <returns>A Task that represents the asynchronous operation.</returns>
        Task DisposeAsync();
    }

    /// <summary>
    /// Alarms operations service client.
    /// </summary>
    public interface IAlarmsClient : IDisposable
    {
        Uri BaseUri { get; set; }
        JsonSerializerSettings SerializationSettings { get; }
        JsonSerializerSettings DeserializationSettings { get; }
        ServiceClientCredentials Credentials { get; }
        IAlarmHistory AlarmHistory { get; }
        IAlarmRules AlarmRules { get; }
        IAlarms Alarms { get; }

        /// <summary>
        /// Connects to the service's notification stream; the handlers are called for each change
        /// until the returned subscription is disposed.
        /// </summary>
        Task<IAlarmSubscription> SubscribeAsync(Action<AlarmChangeNotification> onAlarmChanged, Action<BulkAlarmsChangedNotification> onBulkAlarmsChanged);
    }

    public interface IAlarmsClientFactory
    {
        /// <summary>
        /// Builds a client for the given API address. The configure callback adjusts
        /// AlarmsClientOptions before the client is created.
        /// </summary>
        Task<IAlarmsClient> CreateAsync(Uri alarmsApiUri, Action<AlarmsClientOptions> configure);
    }
}
