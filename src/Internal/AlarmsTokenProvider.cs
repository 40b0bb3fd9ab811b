/*
 * Turns a caller-supplied token delegate into bearer authentication. Each call runs the delegate
 * again, with nothing cached, and GetAuthenticationHeaderAsync wraps the returned string in a
 * header value with the Bearer scheme.
 */
using System;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace Ixdalin.Alarms.Client.Internal
{
    internal class AlarmsTokenProvider : IAccessTokenProvider
    {
        private readonly Func<Task<string>> _tokenProvider;

        public AlarmsTokenProvider(Func<Task<string>> tokenProvider)
        {
            _tokenProvider = tokenProvider ?? throw new ArgumentNullException(nameof(tokenProvider));
        }

        public async Task<AuthenticationHeaderValue> GetAuthenticationHeaderAsync(CancellationToken cancellationToken)
        {
            var token = await GetAccessTokenAsync().ConfigureAwait(false);
            return new AuthenticationHeaderValue("Bearer", token);
        }

        public Task<string> GetAccessTokenAsync()
        {
            return _tokenProvider();
        }
    }
}
