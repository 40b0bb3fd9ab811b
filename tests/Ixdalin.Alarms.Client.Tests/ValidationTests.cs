/*
 * Checks that the client rejects invalid request bodies with ValidationException before anything
 * is sent, naming the broken rule and the target. The cases are a missing rule name, a rule name
 * that is too long, a missing resolution and a null body.
 */
using System;
using System.Threading.Tasks;
using Ixdalin.Alarms.Client;
using Ixdalin.Alarms.Client.Models;
using Microsoft.Rest;
using Xunit;

namespace Ixdalin.Alarms.Client.Tests
{
    public class ValidationTests
    {
        [Fact]
        public async Task A_body_that_breaks_its_rule_throws_before_anything_is_sent()
        {
            // Nothing listens on port 1, so a request that went out would fail with another error.
            var client = await new AlarmsClientFactory().CreateAsync(new Uri("http://127.0.0.1:1/"), o => o.TokenProvider = () => Task.FromResult("tester"));

            async Task Expect(string rule, string target, Func<Task> call)
            {
                var error = await Assert.ThrowsAsync<ValidationException>(call);
                Assert.Equal((rule, target), (error.Rule, error.Target));
            }

            await Expect(ValidationRules.CannotBeNull, "Name", () => client.AlarmRules.CreateAsync(new CreateAlarmRuleCommand()));
            // A 65-character name is expected to exceed the allowed length.
            await Expect(ValidationRules.MaxLength, "Name", () => client.AlarmRules.CreateAsync(new CreateAlarmRuleCommand(new string('n', 65))));
            // Only the alarm id is set, which leaves Resolution null.
            await Expect(ValidationRules.CannotBeNull, "Resolution", () => client.Alarms.CloseAsync(null, new CloseAlarmCommand { AlarmId = Guid.NewGuid() }));
            // A null body is reported with the parameter name body as its target.
            await Expect(ValidationRules.CannotBeNull, "body", () => client.Alarms.AcceptAsync(null, null));
        }
    }
}
