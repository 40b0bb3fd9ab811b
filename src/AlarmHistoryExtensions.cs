using System.Threading;
using System.Threading.Tasks;
using Ixdalin.Alarms.Client.Models;

namespace Ixdalin.Alarms.Client
{
    /// <summary>
    /// Extension methods for AlarmHistory.
    /// </summary>
    public static class AlarmHistoryExtensions
    {
        /// <summary>
        /// Retrieves alarms of any status with their rule and their changes.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='apiVersion'>
        /// Request parameter for API version
        /// </param>
        /// <param name='body'>
        /// The filter; null applies none.
        /// </param>
        public static System.Collections.Generic.IList<AlarmAuditTrailModel> GetAlarmHistory(this IAlarmHistory operations, string apiVersion = default(string), AlarmHistoryQuery body = default(AlarmHistoryQuery))
        {
            return operations.GetAlarmHistoryAsync(apiVersion, body).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Retrieves alarms of any status with their rule and their changes.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='apiVersion'>
        /// Request parameter for API version
        /// </param>
        /// <param name='body'>
        /// The filter; null applies none.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<System.Collections.Generic.IList<AlarmAuditTrailModel>> GetAlarmHistoryAsync(this IAlarmHistory operations, string apiVersion = default(string), AlarmHistoryQuery body = default(AlarmHistoryQuery), CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.GetAlarmHistoryWithHttpMessagesAsync(apiVersion, body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }
    }
}
