/*
 * Drives each alarm command and query of the client against the shared service. Alarms are raised
 * through the fixture and read back with GetAsync to check status, owner, priority, notes and
 * resolution. Several tests create clients under different user names, because the token given to
 * the factory is what comes back as owner or resolver. All test classes share one service
 * instance, so counts are compared as differences and lists are checked by containment or filtered
 * by rule id. The last test checks that HTTP failures surface as HttpOperationException carrying
 * the response status.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Ixdalin.Alarms.Client.Models;
using Microsoft.Rest;
using Xunit;

namespace Ixdalin.Alarms.Client.Tests
{
    [Collection("service")]
    public class AlarmsTests
    {
        private readonly ServiceFixture _service;

        public AlarmsTests(ServiceFixture service) => _service = service;

        [Fact]
        public async Task GetActiveAlarms_keeps_the_alarms_that_fit_the_query()
        {
            var client = await _service.CreateClientAsync("ann");
            var (rule, ids) = await _service.RaiseAlarmsAsync(client, 3);
            await client.Alarms.AcceptAsync(null, new AcceptAlarmCommand(ids[0]));

            // Filtering by this rule's id and by status New leaves the two alarms that were not
            // accepted, and the expected order puts the newest, ids[2], first.
            var active = await client.Alarms.GetActiveAlarmsAsync(body: new AlarmQuery(alarmRuleId: rule.Id, status: new AlarmStatus?[] { AlarmStatus.New }));

            Assert.Equal(new[] { ids[2], ids[1] }, active.Select(a => a.Id));
        }

        [Fact]
        public async Task Get_returns_the_raised_alarm()
        {
            var client = await _service.CreateClientAsync("ann");
            var (rule, ids) = await _service.RaiseAlarmsAsync(client, 1);
            var alarm = await client.Alarms.GetAsync(ids[0]);
            Assert.Equal((rule.Id, "Door", "source-0", AlarmStatus.New, AlarmPriority.High), (alarm.AlarmRuleId, alarm.Name, alarm.SourceId, alarm.AlarmStatus, alarm.AlarmPriority));
        }

        [Fact]
        public async Task GetAlarmUsers_lists_the_owners()
        {
            // Unique owner names keep the check meaningful when other tests have accepted alarms
            // as well.
            var (first, second) = ("owner-a-" + Guid.NewGuid(), "owner-b-" + Guid.NewGuid());
            var (_, ids) = await _service.RaiseAlarmsAsync(await _service.CreateClientAsync("ann"), 2);
            await (await _service.CreateClientAsync(first)).Alarms.AcceptAsync(null, new AcceptAlarmCommand(ids[0]));
            await (await _service.CreateClientAsync(second)).Alarms.AcceptAsync(null, new AcceptAlarmCommand(ids[1]));

            var users = await (await _service.CreateClientAsync("ann")).Alarms.GetAlarmUsersAsync();

            Assert.Contains(first, users);
            Assert.Contains(second, users);
        }

        [Fact]
        public async Task The_counts_follow_new_and_accepted_alarms()
        {
            var client = await _service.CreateClientAsync("ann");
            // Counts are read before raising, so only the change is checked. Three new alarms with
            // one of them accepted give new +2 and in-process +1; for example, 5 and 1 before
            // become 7 and 2.
            var (newBefore, inProcessBefore) = (await client.Alarms.GetNumberOfNewAlarmsAsync(), await client.Alarms.GetNumberOfInProcessAlarmsAsync());
            var (_, ids) = await _service.RaiseAlarmsAsync(client, 3);
            await client.Alarms.AcceptAsync(null, new AcceptAlarmCommand(ids[0]));

            Assert.Equal(newBefore + 2, await client.Alarms.GetNumberOfNewAlarmsAsync());
            Assert.Equal(inProcessBefore + 1, await client.Alarms.GetNumberOfInProcessAlarmsAsync());
        }

        [Fact]
        public async Task Accept_makes_the_token_owner()
        {
            var client = await _service.CreateClientAsync("bob");
            var (_, ids) = await _service.RaiseAlarmsAsync(client, 1);
            // The first argument is a request id. Here a random one is passed, while the other
            // calls pass null.
            await client.Alarms.AcceptAsync(Guid.NewGuid().ToString(), new AcceptAlarmCommand(ids[0]));
            var alarm = await client.Alarms.GetAsync(ids[0]);
            Assert.Equal((AlarmStatus.InProgress, "bob"), (alarm.AlarmStatus, alarm.Owner));
        }

        [Fact]
        public async Task Update_changes_the_alarm()
        {
            var client = await _service.CreateClientAsync("ann");
            var (_, ids) = await _service.RaiseAlarmsAsync(client, 1);
            // One command sets priority, status and notes, and the name taken from the rule must
            // stay Door.
            await client.Alarms.UpdateAsync(null, new UpdateAlarmCommand(ids[0], AlarmPriority.Low, AlarmStatus.OnHold, notes: "waiting for parts"));
            var alarm = await client.Alarms.GetAsync(ids[0]);
            Assert.Equal(("Door", "waiting for parts", AlarmPriority.Low, AlarmStatus.OnHold), (alarm.Name, alarm.Notes, alarm.AlarmPriority, alarm.AlarmStatus));
        }

        [Fact]
        public async Task Close_resolves_the_alarm()
        {
            var client = await _service.CreateClientAsync("carl");
            var (rule, ids) = await _service.RaiseAlarmsAsync(client, 1);
            // The resolver is expected to be the token user of this client, carl.
            await client.Alarms.CloseAsync(null, new CloseAlarmCommand(ids[0], "fixed"));
            var alarm = await client.Alarms.GetAsync(ids[0]);
            Assert.Equal((AlarmStatus.Closed, "fixed", "carl"), (alarm.AlarmStatus, alarm.Resolution, alarm.ResolvedBy));
            // A closed alarm no longer appears among the active alarms of its rule.
            Assert.Empty(await client.Alarms.GetActiveAlarmsAsync(body: new AlarmQuery(alarmRuleId: rule.Id)));
        }

        [Fact]
        public async Task MarkDelete_deletes_by_id_and_by_age()
        {
            var client = await _service.CreateClientAsync("ann");
            var (_, ids) = await _service.RaiseAlarmsAsync(client, 2);
            // Deleting by id touches only ids[1], so ids[0] must still be New.
            await client.Alarms.MarkDeleteAsync(null, new MarkDeleteAlarmCommand("by id", alarmIds: new Guid?[] { ids[1] }));
            Assert.Equal((AlarmStatus.New, AlarmStatus.Deleted), ((await client.Alarms.GetAsync(ids[0])).AlarmStatus, (await client.Alarms.GetAsync(ids[1])).AlarmStatus));

            // The cutoff is taken before younger is raised, so deleting by age must hit ids[0] and
            // leave the newer alarm New.
            var olderThan = DateTimeOffset.UtcNow;
            var (_, younger) = await _service.RaiseAlarmsAsync(client, 1);
            await client.Alarms.MarkDeleteAsync(null, new MarkDeleteAlarmCommand("by age", olderThan));
            // The reason text given to MarkDelete is read back as the alarm's Resolution.
            Assert.Equal((AlarmStatus.Deleted, "by age"), ((await client.Alarms.GetAsync(ids[0])).AlarmStatus, (await client.Alarms.GetAsync(ids[0])).Resolution));
            Assert.Equal(AlarmStatus.New, (await client.Alarms.GetAsync(younger[0])).AlarmStatus);
        }

        [Fact]
        public async Task Reset_makes_the_alarm_new_again()
        {
            var client = await _service.CreateClientAsync("ann");
            var (_, ids) = await _service.RaiseAlarmsAsync(client, 1);
            await client.Alarms.AcceptAsync(null, new AcceptAlarmCommand(ids[0]));
            await client.Alarms.ResetAsync(null, new ResetAlarmCommand(ids[0]));
            var alarm = await client.Alarms.GetAsync(ids[0]);
            // Reset clears the owner that Accept set.
            Assert.Equal((AlarmStatus.New, null), (alarm.AlarmStatus, alarm.Owner));
        }

        [Fact]
        public async Task Failures_throw_HttpOperationException_with_the_status()
        {
            var client = await _service.CreateClientAsync("ann");
            // A random id matches no alarm, so the service answers 404.
            var notFound = await Assert.ThrowsAsync<HttpOperationException>(() => client.Alarms.GetAsync(Guid.NewGuid()));
            Assert.Equal(HttpStatusCode.NotFound, notFound.Response.StatusCode);

            // A client with an empty token is expected to be refused with 401.
            var unsigned = await _service.CreateClientAsync("");
            var unauthorized = await Assert.ThrowsAsync<HttpOperationException>(() => unsigned.Alarms.GetAlarmUsersAsync());
            Assert.Equal(HttpStatusCode.Unauthorized, unauthorized.Response.StatusCode);
        }
    }
}
