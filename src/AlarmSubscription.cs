/*
 * Wraps a caller-supplied async cleanup delegate so that DisposeAsync runs it;
 * AlarmsClient.SubscribeAsync passes one that stops and then disposes its hub connection.
 */
using System;
using System.Threading.Tasks;

namespace Ixdalin.Alarms.Client
{
    public class AlarmSubscription : IAlarmSubscription
    {
        private readonly Func<Task> _completionTaskFunc;

        public AlarmSubscription(Func<Task> completionTaskFunc)
        {
            _completionTaskFunc = completionTaskFunc ?? throw new ArgumentNullException(nameof(completionTaskFunc));
        }

        public async Task DisposeAsync()
        {
            await _completionTaskFunc().ConfigureAwait(false);
        }
    }
}
