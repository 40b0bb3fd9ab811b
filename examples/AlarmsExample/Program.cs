// Runs the client against the service at the address given: dotnet run -- http://127.0.0.1:5080/
using System.Net.Http.Json;
using Ixdalin.Alarms.Client;
using Ixdalin.Alarms.Client.Models;

var serviceUri = new Uri(args[0]);
// The configure callback sets a token provider that always returns the fixed text operator.
var client = await new AlarmsClientFactory().CreateAsync(serviceUri, o => o.TokenProvider = () => Task.FromResult("operator"));

var rule = await client.AlarmRules.CreateAsync(new CreateAlarmRuleCommand("Door open", "A door was left open", "Close the door",
    AlarmCategory.Warning, eventTriggers: [new AlarmEventTriggerModel(eventTypeId: "door-open")]));
Console.WriteLine($"Rule: {rule.Name}, {rule.AlarmCategory}, {rule.DefaultPriority}, triggered by {rule.EventTriggers[0].EventTypeId}");

// The first callback gets changes to single alarms and the second gets bulk changes up to a time;
// both keep printing until the subscription is disposed at the end.
var subscription = await client.SubscribeAsync(
    change => Console.WriteLine($"Notification: alarm {change.AlarmId} {change.Action}"),
    bulk => Console.WriteLine($"Notification: alarms until {bulk.ChangedUntil} {bulk.Action}"));

// An event source reports an open door; the stand-in service takes such events on its events route.
using (var events = new HttpClient())
{
    (await events.PostAsJsonAsync(new Uri(serviceUri, "events"), new AlarmDetailModel("door-7", eventTypeId: "door-open"))).EnsureSuccessStatusCode();
}

var active = await client.Alarms.GetActiveAlarmsAsync(body: new AlarmQuery(alarmRuleId: rule.Id));
foreach (var alarm in active)
{
    Console.WriteLine($"Active: {alarm.Id} {alarm.Name} from {alarm.SourceId}, {alarm.AlarmStatus}, {alarm.AlarmPriority}");
}

// This assumes the event raised at least one alarm for this rule; an empty list fails at this
// index.
var alarmId = active[0].Id;
// Each command gets a fresh GUID string, which becomes its x-requestid header.
await client.Alarms.AcceptAsync(Guid.NewGuid().ToString(), new AcceptAlarmCommand(alarmId));
var accepted = await client.Alarms.GetAsync(alarmId);
Console.WriteLine($"Accepted: {accepted.AlarmStatus}, owner {accepted.Owner}");
await client.Alarms.CloseAsync(Guid.NewGuid().ToString(), new CloseAlarmCommand(alarmId, "Door closed"));
var closed = await client.Alarms.GetAsync(alarmId);
Console.WriteLine($"Closed: {closed.AlarmStatus}, {closed.Resolution}, by {closed.ResolvedBy}");

Console.WriteLine($"New alarms: {await client.Alarms.GetNumberOfNewAlarmsAsync()}, in process: {await client.Alarms.GetNumberOfInProcessAlarmsAsync()}");
Console.WriteLine($"Users: {string.Join(", ", await client.Alarms.GetAlarmUsersAsync())}");

// [0] takes the first audit trail returned for the rule; its AlarmHistories holds the alarm's
// recorded changes.
foreach (var change in (await client.AlarmHistory.GetAlarmHistoryAsync(body: new AlarmHistoryQuery(alarmRuleId: rule.Id)))[0].AlarmHistories)
{
    // Each change prints each field name with its old and new value, looking up the old value
    // under the same key as the new one.
    Console.WriteLine($"History: {change.ChangedBy}: {string.Join(", ", change.NewValues.Select(v => $"{v.Key} {change.OldValues[v.Key]} -> {v.Value}"))}");
}

await subscription.DisposeAsync();
