using System.Net.Http;
using System.Threading.Tasks;

namespace Ixdalin.Alarms.Client.Internal
{
    /// <summary>
    /// Adds direct token retrieval on top of the ITokenProvider used for request authorization.
    /// </summary>
    internal interface IAccessTokenProvider : Microsoft.Rest.ITokenProvider
    {
        /// <summary>
        /// fetches an access token
        /// </summary>
        Task<string> GetAccessTokenAsync();
    }
}
