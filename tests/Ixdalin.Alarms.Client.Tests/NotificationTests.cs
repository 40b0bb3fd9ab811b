/*
 * Checks the push subscription of the client. The handlers passed to SubscribeAsync feed two
 * blocking collections, and raising, accepting and bulk-deleting an alarm must each deliver its
 * notification within the wait. After the subscription is disposed, a further change must deliver
 * nothing.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Ixdalin.Alarms.Client.Models;
using Xunit;

namespace Ixdalin.Alarms.Client.Tests
{
    [Collection("service")]
    public class NotificationTests
    {
        /// <summary>
        /// This is the upper bound for each expected notification, since delivery is asynchronous
        /// to the call that caused it.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);
        private readonly ServiceFixture _service;

        public NotificationTests(ServiceFixture service) => _service = service;

        [Fact]
        public async Task A_subscription_sees_each_change_until_it_is_disposed()
        {
            var client = await _service.CreateClientAsync("ann");
            var changes = new BlockingCollection<AlarmChangeNotification>();
            var bulks = new BlockingCollection<BulkAlarmsChangedNotification>();
            var subscription = await client.SubscribeAsync(changes.Add, bulks.Add);

            var (_, ids) = await _service.RaiseAlarmsAsync(client, 1);
            Assert.True(changes.TryTake(out var added, Wait));
            Assert.Equal((ids[0], AlarmChangeAction.Added), (added.AlarmId, added.Action));

            var requestId = Guid.NewGuid();
            // The request id passed to Accept is expected back in the Updated notification, tying
            // the notification to this call.
            await client.Alarms.AcceptAsync(requestId.ToString(), new AcceptAlarmCommand(ids[0]));
            Assert.True(changes.TryTake(out var updated, Wait));
            Assert.Equal((ids[0], AlarmChangeAction.Updated, requestId), (updated.AlarmId, updated.Action, updated.RequestId));

            var olderThan = DateTimeOffset.UtcNow;
            await client.Alarms.MarkDeleteAsync(null, new MarkDeleteAlarmCommand("old", olderThan));
            Assert.True(bulks.TryTake(out var bulk, Wait));
            Assert.Equal((olderThan, AlarmChangeAction.Removed), (bulk.ChangedUntil, bulk.Action));

            await subscription.DisposeAsync();
            await client.Alarms.ResetAsync(null, new ResetAlarmCommand(ids[0]));
            // A shorter wait keeps the negative check from taking the full ten seconds.
            Assert.False(changes.TryTake(out _, TimeSpan.FromSeconds(1)));
            Assert.Empty(bulks);
        }
    }
}
