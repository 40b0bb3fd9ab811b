/*
 * Exercises the alarm-rule calls of the client against the shared running service: creating,
 * reading and listing rules, and adding or removing event triggers. Triggers are judged by whether
 * posting an event of their type raises an alarm. RaiseAlarmsAsync with a count of zero only
 * creates a rule named Door with one High-priority trigger and raises no alarms.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Ixdalin.Alarms.Client.Models;
using Xunit;

namespace Ixdalin.Alarms.Client.Tests
{
    [Collection("service")]
    public class AlarmRulesTests
    {
        private readonly ServiceFixture _service;

        public AlarmRulesTests(ServiceFixture service) => _service = service;

        [Fact]
        public async Task Create_returns_the_new_rule_with_its_id()
        {
            var client = await _service.CreateClientAsync("ann");
            var rule = await client.AlarmRules.CreateAsync(new CreateAlarmRuleCommand("Fire", category: AlarmCategory.Critical));
            Assert.NotEqual(Guid.Empty, rule.Id);
            Assert.Equal(("Fire", AlarmCategory.Critical), (rule.Name, rule.AlarmCategory));
        }

        [Fact]
        public async Task Get_returns_the_rule()
        {
            var client = await _service.CreateClientAsync("ann");
            // The expected name and priority override come from the rule that the fixture helper
            // creates.
            var (rule, _) = await _service.RaiseAlarmsAsync(client, 0);
            var found = await client.AlarmRules.GetAsync(rule.Id);
            Assert.Equal((rule.Id, "Door", AlarmPriority.High), (found.Id, found.Name, found.EventTriggers.Single().PriorityOverride));
        }

        [Fact]
        public async Task GetAll_lists_every_rule()
        {
            var client = await _service.CreateClientAsync("ann");
            var first = await client.AlarmRules.CreateAsync(new CreateAlarmRuleCommand("First"));
            var second = await client.AlarmRules.CreateAsync(new CreateAlarmRuleCommand("Second"));
            // GetAll also returns rules created by other tests on the same service, so the test
            // checks containment rather than an exact list.
            var ids = (await client.AlarmRules.GetAllAsync()).Select(r => r.Id).ToList();
            Assert.Contains(first.Id, ids);
            Assert.Contains(second.Id, ids);
        }

        [Fact]
        public async Task AddEventTrigger_makes_an_event_of_that_type_raise_an_alarm()
        {
            var client = await _service.CreateClientAsync("ann");
            var rule = await client.AlarmRules.CreateAsync(new CreateAlarmRuleCommand("Window"));
            // A fresh GUID as event type matches no existing trigger, so the first post must raise
            // nothing, and the later alarm can only come from the trigger added here.
            var eventType = Guid.NewGuid().ToString();
            Assert.Empty(await _service.RaiseAsync(eventType));

            await client.AlarmRules.AddEventTriggerAsync(new AddEventTriggerCommand(rule.Id, new[] { new AlarmEventTriggerModel(eventTypeId: eventType) }));

            var alarm = await client.Alarms.GetAsync(Assert.Single(await _service.RaiseAsync(eventType)));
            Assert.Equal(rule.Id, alarm.AlarmRuleId);
        }

        [Fact]
        public async Task RemoveEventTrigger_stops_the_event_raising_alarms()
        {
            var client = await _service.CreateClientAsync("ann");
            var (rule, _) = await _service.RaiseAlarmsAsync(client, 0);

            // Passing the rule's own trigger list removes its only trigger, so posting that event
            // type afterwards must return an empty id list.
            await client.AlarmRules.RemoveEventTriggerAsync(new RemoveEventTriggerCommand(rule.Id, rule.EventTriggers));

            Assert.Empty(await _service.RaiseAsync(rule.EventTriggers.Single().EventTypeId));
        }
    }
}
