/*
 * Checks that the alarm history query filters by the user who made the change and pages the
 * result. A fresh user accepts three alarms raised from one rule, and skipping one and taking one
 * must yield exactly the second alarm, ids[1], with its single change from New to InProgress.
 */
using System;
using System.Threading.Tasks;
using Ixdalin.Alarms.Client.Models;
using Xunit;

namespace Ixdalin.Alarms.Client.Tests
{
    [Collection("service")]
    public class AlarmHistoryTests
    {
        private readonly ServiceFixture _service;

        public AlarmHistoryTests(ServiceFixture service) => _service = service;

        [Fact]
        public async Task GetAlarmHistory_returns_the_changes_by_the_user_a_page_at_a_time()
        {
            // A unique user name keeps changes made by other tests on the shared service out of
            // the filtered history.
            var user = "auditor-" + Guid.NewGuid();
            var client = await _service.CreateClientAsync(user);
            var (rule, ids) = await _service.RaiseAlarmsAsync(client, 3);
            foreach (var id in ids)
            {
                await client.Alarms.AcceptAsync(null, new AcceptAlarmCommand(id));
            }

            var trail = Assert.Single(await client.AlarmHistory.GetAlarmHistoryAsync(body: new AlarmHistoryQuery(userName: user, skip: 1, take: 1)));

            Assert.Equal((ids[1], rule.Id), (trail.Id, trail.AlarmRule.Id));
            var change = Assert.Single(trail.AlarmHistories);
            Assert.Equal((user, "New", "InProgress"), (change.ChangedBy, change.OldValues["alarmStatus"], change.NewValues["alarmStatus"]));
        }
    }
}
