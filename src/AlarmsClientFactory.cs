/*
 * Builds the client synchronously and returns it as an already completed task. It runs the
 * caller's configure callback on fresh options, then wraps their token callback in one
 * AlarmsTokenProvider. That provider is used both by the request credentials and as the client's
 * AccessTokenProvider.
 */
using System;
using System.Threading.Tasks;
using Ixdalin.Alarms.Client.Internal;
using Microsoft.Rest;

namespace Ixdalin.Alarms.Client
{
    /// <summary>
    /// Builds clients whose requests carry the bearer token from AlarmsClientOptions.TokenProvider.
    /// </summary>
    public class AlarmsClientFactory : IAlarmsClientFactory
    {
        public Task<IAlarmsClient> CreateAsync(Uri alarmsApiUri, Action<AlarmsClientOptions> configure)
        {
            var options = new AlarmsClientOptions();
            configure(options);
            var tokenProvider = new AlarmsTokenProvider(options.TokenProvider);
            IAlarmsClient client = new AlarmsClient(alarmsApiUri, new TokenCredentials(tokenProvider))
            {
                AccessTokenProvider = tokenProvider
            };
            return Task.FromResult(client);
        }
    }
}
