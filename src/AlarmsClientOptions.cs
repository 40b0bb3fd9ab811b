using System;
using System.Threading.Tasks;

namespace Ixdalin.Alarms.Client
{
    /// <summary>
    /// Settings that IAlarmsClientFactory.CreateAsync hands to its configure callback.
    /// </summary>
    public class AlarmsClientOptions
    {
        /// <summary>
        /// Returns the caller's raw access token for AlarmConstants.Scope; called for every
        /// request.
        /// </summary>
        public Func<Task<string>> TokenProvider { get; set; }
    }
}
