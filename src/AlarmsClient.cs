using System;
using System.Threading.Tasks;
using Ixdalin.Alarms.Client.Internal;
using Ixdalin.Alarms.Client.Models;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Ixdalin.Alarms.Client
{
    /// <summary>
    /// Alarms operations service client.
    /// </summary>
    public class AlarmsClient : ServiceClient<AlarmsClient>, IAlarmsClient
    {
        /// <summary>
        /// The base URI of the service.
        /// </summary>
        public System.Uri BaseUri { get; set; }

        /// <summary>
        /// Gets or sets json serialization settings.
        /// </summary>
        public JsonSerializerSettings SerializationSettings { get; private set; }

        /// <summary>
        /// Gets or sets json deserialization settings.
        /// </summary>
        public JsonSerializerSettings DeserializationSettings { get; private set; }

        /// <summary>
        /// Subscription credentials which uniquely identify client subscription.
        /// </summary>
        public ServiceClientCredentials Credentials { get; private set; }

        /// <summary>
        /// Gets the IAlarmHistory.
        /// </summary>
        public virtual IAlarmHistory AlarmHistory { get; private set; }

        /// <summary>
        /// Gets the IAlarmRules.
        /// </summary>
        public virtual IAlarmRules AlarmRules { get; private set; }

        /// <summary>
        /// Gets the IAlarms.
        /// </summary>
        public virtual IAlarms Alarms { get; private set; }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the AlarmsClient class.
        /// </summary>
        /// <param name='httpClient'>
        /// HttpClient to be used
        /// </param>
        /// <param name='disposeHttpClient'>
        /// True: will dispose the provided httpClient on calling AlarmsClient.Dispose(). False: will not dispose provided httpClient</param>
        protected AlarmsClient(System.Net.Http.HttpClient httpClient, bool disposeHttpClient) : base(httpClient, disposeHttpClient)
        {
            // Every protected base constructor runs Initialize, so the operation groups, the
            // default base URI and the JSON settings exist before any derived constructor sets
            // BaseUri or Credentials.
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the AlarmsClient class.
        /// </summary>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        protected AlarmsClient(params System.Net.Http.DelegatingHandler[] handlers) : base(handlers)
        {
            // Same setup as the other base constructors; the public overloads chain here and then
            // overwrite BaseUri when one is given.
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the AlarmsClient class.
        /// </summary>
        /// <param name='rootHandler'>
        /// Optional. The http client handler used to handle http transport.
        /// </param>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        protected AlarmsClient(System.Net.Http.HttpClientHandler rootHandler, params System.Net.Http.DelegatingHandler[] handlers) : base(rootHandler, handlers)
        {
            // Runs before any derived constructor body, so a BaseUri assigned there replaces the
            // localhost default set in Initialize.
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the AlarmsClient class.
        /// </summary>
        /// <param name='baseUri'>
        /// Required. The base URI of the service.
        /// </param>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        protected AlarmsClient(System.Uri baseUri, params System.Net.Http.DelegatingHandler[] handlers) : this(handlers)
        {
            // The null check runs after Initialize, so a null argument throws only once the
            // defaults exist, and BaseUri would otherwise keep the localhost default.
            if (baseUri == null)
            {
                throw new System.ArgumentNullException("baseUri");
            }
            BaseUri = baseUri;
        }

        /// <summary>
        /// Initializes a new instance of the AlarmsClient class.
        /// </summary>
        /// <param name='baseUri'>
        /// Required. The base URI of the service.
        /// </param>
        /// <param name='rootHandler'>
        /// Optional. The http client handler used to handle http transport.
        /// </param>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        protected AlarmsClient(System.Uri baseUri, System.Net.Http.HttpClientHandler rootHandler, params System.Net.Http.DelegatingHandler[] handlers) : this(rootHandler, handlers)
        {
            if (baseUri == null)
            {
                throw new System.ArgumentNullException("baseUri");
            }
            BaseUri = baseUri;
        }

        /// <summary>
        /// Initializes a new instance of the AlarmsClient class.
        /// </summary>
        /// <param name='credentials'>
        /// Required. Subscription credentials which uniquely identify client
        /// subscription.
        /// </param>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        public AlarmsClient(ServiceClientCredentials credentials, params System.Net.Http.DelegatingHandler[] handlers) : this(handlers)
        {
            // Credentials are required here; without them no InitializeServiceClient call would
            // wire authentication into the pipeline.
            if (credentials == null)
            {
                throw new System.ArgumentNullException("credentials");
            }
            Credentials = credentials;
            // This check can never fail after the throw above; the call still has to come after
            // Credentials is assigned.
            if (Credentials != null)
            {
                // Lets the credentials hook into this client's handlers; it must run after the
                // base pipeline has been built by the chained constructor.
                Credentials.InitializeServiceClient(this);
            }
        }

        /// <summary>
        /// Initializes a new instance of the AlarmsClient class.
        /// </summary>
        /// <param name='credentials'>
        /// Required. Subscription credentials which uniquely identify client
        /// subscription.
        /// </param>
        /// <param name='httpClient'>
        /// HttpClient to be used
        /// </param>
        /// <param name='disposeHttpClient'>
        /// True: will dispose the provided httpClient on calling AlarmsClient.Dispose(). False: will not dispose provided httpClient</param>
        public AlarmsClient(ServiceClientCredentials credentials, System.Net.Http.HttpClient httpClient, bool disposeHttpClient) : this(httpClient, disposeHttpClient)
        {
            // The caller's HttpClient is used as is; whether it gets disposed depends on
            // disposeHttpClient, so credentials must still be attached through
            // InitializeServiceClient.
            if (credentials == null)
            {
                throw new System.ArgumentNullException("credentials");
            }
            Credentials = credentials;
            if (Credentials != null)
            {
                Credentials.InitializeServiceClient(this);
            }
        }

        /// <summary>
        /// Initializes a new instance of the AlarmsClient class.
        /// </summary>
        /// <param name='credentials'>
        /// Required. Subscription credentials which uniquely identify client
        /// subscription.
        /// </param>
        /// <param name='rootHandler'>
        /// Optional. The http client handler used to handle http transport.
        /// </param>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        public AlarmsClient(ServiceClientCredentials credentials, System.Net.Http.HttpClientHandler rootHandler, params System.Net.Http.DelegatingHandler[] handlers) : this(rootHandler, handlers)
        {
            if (credentials == null)
            {
                throw new System.ArgumentNullException("credentials");
            }
            Credentials = credentials;
            if (Credentials != null)
            {
                Credentials.InitializeServiceClient(this);
            }
        }

        /// <summary>
        /// Initializes a new instance of the AlarmsClient class.
        /// </summary>
        /// <param name='baseUri'>
        /// Required. The base URI of the service.
        /// </param>
        /// <param name='credentials'>
        /// Required. Subscription credentials which uniquely identify client
        /// subscription.
        /// </param>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        public AlarmsClient(System.Uri baseUri, ServiceClientCredentials credentials, params System.Net.Http.DelegatingHandler[] handlers) : this(handlers)
        {
            // Both arguments are checked before either is assigned, so a failing call leaves
            // neither BaseUri nor Credentials half set.
            if (baseUri == null)
            {
                throw new System.ArgumentNullException("baseUri");
            }
            if (credentials == null)
            {
                throw new System.ArgumentNullException("credentials");
            }
            // BaseUri is set before InitializeServiceClient runs, so credentials that read the
            // client see the real address rather than localhost.
            BaseUri = baseUri;
            Credentials = credentials;
            if (Credentials != null)
            {
                Credentials.InitializeServiceClient(this);
            }
        }

        /// <summary>
        /// Initializes a new instance of the AlarmsClient class.
        /// </summary>
        /// <param name='baseUri'>
        /// Required. The base URI of the service.
        /// </param>
        /// <param name='credentials'>
        /// Required. Subscription credentials which uniquely identify client
        /// subscription.
        /// </param>
        /// <param name='rootHandler'>
        /// Optional. The http client handler used to handle http transport.
        /// </param>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        public AlarmsClient(System.Uri baseUri, ServiceClientCredentials credentials, System.Net.Http.HttpClientHandler rootHandler, params System.Net.Http.DelegatingHandler[] handlers) : this(rootHandler, handlers)
        {
            // Same order as the handler-only overload: validate both, assign BaseUri, then attach
            // credentials.
            if (baseUri == null)
            {
                throw new System.ArgumentNullException("baseUri");
            }
            if (credentials == null)
            {
                throw new System.ArgumentNullException("credentials");
            }
            BaseUri = baseUri;
            Credentials = credentials;
            if (Credentials != null)
            {
                Credentials.InitializeServiceClient(this);
            }
        }
        
        /// <summary>
        /// Sets initial state of the AlarmsClient client.
        /// </summary>
        private void Initialize()
        {
            // The operation groups are handed this client, so they read BaseUri and the settings
            // when a call is made, which picks up later changes to BaseUri.
            AlarmHistory = new AlarmHistory(this);
            AlarmRules = new AlarmRules(this);
            Alarms = new Alarms(this);
            // Placeholder address; every constructor that does not take baseUri leaves requests
            // pointed at localhost unless BaseUri is set afterwards.
            BaseUri = new System.Uri("http://localhost");
            // Outgoing JSON is indented, writes dates as ISO 8601 in UTC, omits null properties,
            // and writes TimeSpan values as ISO 8601 durations.
            SerializationSettings = new JsonSerializerSettings
            {
                Formatting = Newtonsoft.Json.Formatting.Indented,
                DateFormatHandling = Newtonsoft.Json.DateFormatHandling.IsoDateFormat,
                DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.Utc,
                NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
                ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Serialize,
                ContractResolver = new Microsoft.Rest.Serialization.ReadOnlyJsonContractResolver(),
                Converters = new System.Collections.Generic.List<JsonConverter>
                    {
                        new Microsoft.Rest.Serialization.Iso8601TimeSpanConverter()
                    }
            };
            // Incoming JSON uses the same date, null and TimeSpan rules as outgoing JSON, so a
            // value round-trips in the same form; only indentation differs.
            DeserializationSettings = new JsonSerializerSettings
            {
                DateFormatHandling = Newtonsoft.Json.DateFormatHandling.IsoDateFormat,
                DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.Utc,
                NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
                ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Serialize,
                ContractResolver = new Microsoft.Rest.Serialization.ReadOnlyJsonContractResolver(),
                Converters = new System.Collections.Generic.List<JsonConverter>
                    {
                        new Microsoft.Rest.Serialization.Iso8601TimeSpanConverter()
                    }
            };
        }
        #endregion

        /// <summary>
        /// Internal, so only code inside this assembly can set the token source used for bearer
        /// headers.
        /// </summary>
        internal IAccessTokenProvider AccessTokenProvider { get; set; }

        /// <summary>
        /// Starts a hub connection to BaseUri joined with AlarmConstants.AlarmStreamPath; disposing
        /// the subscription stops and disposes it.
        /// </summary>
        public async Task<IAlarmSubscription> SubscribeAsync(Action<AlarmChangeNotification> onAlarmChanged, Action<BulkAlarmsChangedNotification> onBulkAlarmsChanged)
        {
            var connection = new HubConnectionBuilder()
                .WithUrl(BaseUri.AbsoluteUri.TrimEnd('/') + "/" + AlarmConstants.AlarmStreamPath, o => o.AccessTokenProvider = AccessTokenProvider.GetAccessTokenAsync)
                .Build();
            connection.On(AlarmConstants.AlarmOnChangedMethodName, onAlarmChanged);
            connection.On(AlarmConstants.BulkAlarmsOnChangedMethodName, onBulkAlarmsChanged);
            await connection.StartAsync().ConfigureAwait(false);
            return new AlarmSubscription(async () =>
            {
                await connection.StopAsync().ConfigureAwait(false);
                await connection.DisposeAsync().ConfigureAwait(false);
            });
        }
    }
}
