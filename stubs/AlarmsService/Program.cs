// Stand-in for the Alarms service, which cannot be had here. It keeps rules and alarms in memory
// and answers the routes that Ixdalin.Alarms.Client calls. Its bearer-token check stands in for
// sign-in: any non-empty token is accepted and its text is taken as the caller's user name.
// POST events stands in for the event sources that feed the real service.
using System.Text.Json;
using System.Text.Json.Serialization;
using Ixdalin.Alarms.Client;
using Ixdalin.Alarms.Client.Models;
using Microsoft.AspNetCore.SignalR;

var builder = WebApplication.CreateBuilder(args);
var json = new JsonSerializerOptions(JsonSerializerDefaults.Web) { Converters = { new JsonStringEnumConverter() } };
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.Converters.Add(new JsonStringEnumConverter()));
builder.Services.AddSignalR();
var app = builder.Build();
var hub = app.Services.GetRequiredService<IHubContext<AlarmHub>>();

var gate = new object();
var rules = new List<AlarmRuleModel>();
var alarms = new List<AlarmModel>();
var histories = new Dictionary<Guid, List<AlarmHistoryModel>>();

string Caller(HttpContext c)
{
    var header = c.Request.Headers.Authorization.ToString();
    return header.StartsWith("Bearer ") ? header[7..].Trim() : c.Request.Query["access_token"].ToString();
}

app.Use(async (c, next) =>
{
    if ((c.Request.Path.StartsWithSegments("/api") || c.Request.Path.StartsWithSegments("/" + AlarmConstants.AlarmStreamPath)) && Caller(c) == "")
    {
        c.Response.StatusCode = StatusCodes.Status401Unauthorized;
        return;
    }
    await next(c);
});

app.MapHub<AlarmHub>("/" + AlarmConstants.AlarmStreamPath);

Guid? RequestId(HttpContext c) => Guid.TryParse(c.Request.Headers["x-requestid"], out var id) ? id : null;

Task Notify(HttpContext c, Guid alarmId, AlarmChangeAction action) =>
    hub.Clients.All.SendAsync(AlarmConstants.AlarmOnChangedMethodName, new AlarmChangeNotification { AlarmId = alarmId, Action = action, RequestId = RequestId(c) });

T Copy<T>(object? value) => JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(value, json), json)!;

// The alarm's fields by their JSON names, as text, to tell which ones a change touched.
Dictionary<string, string?> Fields(AlarmModel alarm) =>
    JsonSerializer.SerializeToElement(alarm, json).EnumerateObject().ToDictionary(p => p.Name,
        p => p.Value.ValueKind switch { JsonValueKind.String => p.Value.GetString(), JsonValueKind.Null => null, _ => p.Value.GetRawText() });

void Change(AlarmModel alarm, string user, Action<AlarmModel> change)
{
    var before = Fields(alarm);
    change(alarm);
    alarm.LastUpdatedOn = DateTimeOffset.UtcNow;
    alarm.LastUpdatedBy = user;
    var changed = Fields(alarm).Where(f => before[f.Key] != f.Value).ToList();
    histories[alarm.Id].Add(new AlarmHistoryModel(alarm.LastUpdatedOn.Value, user,
        changed.ToDictionary(f => f.Key, f => before[f.Key]), changed.ToDictionary(f => f.Key, f => f.Value)));
}

async Task<IResult> ChangeOne(HttpContext c, Guid alarmId, Action<AlarmModel> change)
{
    lock (gate)
    {
        var alarm = alarms.Find(a => a.Id == alarmId);
        if (alarm == null)
        {
            return Results.NotFound();
        }
        Change(alarm, Caller(c), change);
    }
    await Notify(c, alarmId, AlarmChangeAction.Updated);
    return Results.Ok();
}

// Every member of the query that is set filters; newest first, then Skip and Take.
List<AlarmModel> Filter(IEnumerable<AlarmModel> found, AlarmHistoryQuery? q)
{
    q ??= new AlarmHistoryQuery();
    var list = found.Where(a => (q.AlarmRuleId == null || a.AlarmRuleId == q.AlarmRuleId)
            && (q.SourceId == null || a.SourceId == q.SourceId)
            && (q.Priority == null || a.AlarmPriority == q.Priority)
            && (q.Status == null || q.Status.Contains(a.AlarmStatus))
            && (q.Owner == null || a.Owner == q.Owner)
            && (q.CreatedFrom == null || a.CreatedOn >= q.CreatedFrom)
            && (q.CreatedUntil == null || a.CreatedOn <= q.CreatedUntil)
            && (q.UserName == null || histories[a.Id].Any(h => h.ChangedBy == q.UserName))
            && (q.Category == null || q.Category.Contains(a.AlarmCategory)))
        .OrderByDescending(a => a.CreatedOn).Skip(q.Skip ?? 0);
    return (q.Take is int take ? list.Take(take) : list).ToList();
}

var api = app.MapGroup("api");

api.MapGet("alarmrules", () => { lock (gate) return rules.ToList(); });
api.MapPost("alarmrules", (CreateAlarmRuleCommand cmd) =>
{
    var rule = new AlarmRuleModel(Guid.NewGuid(), cmd.Name, cmd.Category ?? AlarmCategory.Maintenance, AlarmPriority.Normal,
        cmd.Description, cmd.Instructions, cmd.Tags, cmd.EventTriggers ?? []);
    lock (gate) rules.Add(rule);
    return rule;
});
api.MapGet("alarmrules/{alarmRuleId:guid}", (Guid alarmRuleId) =>
{
    lock (gate) return rules.Find(r => r.Id == alarmRuleId) is { } rule ? Results.Ok(rule) : Results.NotFound();
});
api.MapPost("alarmrules/eventtriggers", (AddEventTriggerCommand cmd) =>
{
    lock (gate)
    {
        if (rules.Find(r => r.Id == cmd.AlarmRuled) is not { } rule)
        {
            return Results.NotFound();
        }
        rule.EventTriggers = [.. rule.EventTriggers, .. cmd.EventTriggers];
        return Results.Ok();
    }
});
api.MapPost("alarmrules/eventtriggers/remove", (RemoveEventTriggerCommand cmd) =>
{
    lock (gate)
    {
        if (rules.Find(r => r.Id == cmd.AlarmRuled) is not { } rule)
        {
            return Results.NotFound();
        }
        rule.EventTriggers = rule.EventTriggers.Where(t => !cmd.EventTriggers.Any(r => r.EventTypeId == t.EventTypeId && r.EventDomainId == t.EventDomainId)).ToList();
        return Results.Ok();
    }
});

app.MapPost("events", async (HttpContext c, AlarmDetailModel e) =>
{
    var raised = new List<Guid>();
    lock (gate)
    {
        foreach (var rule in rules)
        {
            var trigger = rule.EventTriggers.FirstOrDefault(t => t.EventTypeId == e.EventTypeId
                && (t.EventDomainId == null || t.EventDomainId == e.EventDomainId)
                && (t.EventSourceIds == null || t.EventSourceIds.Count == 0 || t.EventSourceIds.Contains(e.EventSourceId)));
            if (trigger == null)
            {
                continue;
            }
            var alarm = new AlarmModel(Guid.NewGuid(), rule.Name, e.EventSourceId, AlarmStatus.New, trigger.PriorityOverride ?? rule.DefaultPriority,
                rule.AlarmCategory, DateTimeOffset.UtcNow, "system", rule.Id, description: rule.Description, instructions: rule.Instructions, alarmDetails: [e]);
            alarms.Add(alarm);
            histories[alarm.Id] = [];
            raised.Add(alarm.Id);
        }
    }
    foreach (var id in raised)
    {
        await Notify(c, id, AlarmChangeAction.Added);
    }
    return raised;
});

api.MapPost("alarms/active", (AlarmQuery? query) =>
{
    lock (gate) return Filter(alarms.Where(a => a.AlarmStatus is not (AlarmStatus.Closed or AlarmStatus.Deleted)), Copy<AlarmHistoryQuery?>(query));
});
api.MapGet("alarms/users", () => { lock (gate) return alarms.Select(a => a.Owner).OfType<string>().Distinct().Order().ToList(); });
api.MapGet("alarms/new/count", () => { lock (gate) return alarms.Count(a => a.AlarmStatus == AlarmStatus.New); });
api.MapGet("alarms/inprocess/count", () => { lock (gate) return alarms.Count(a => a.AlarmStatus == AlarmStatus.InProgress); });
api.MapGet("alarms/{alarmId:guid}", (Guid alarmId) =>
{
    lock (gate) return alarms.Find(a => a.Id == alarmId) is { } alarm ? Results.Ok(alarm) : Results.NotFound();
});
api.MapPost("alarms/accept", (HttpContext c, AcceptAlarmCommand cmd) => ChangeOne(c, cmd.AlarmId, a =>
{
    a.AlarmStatus = AlarmStatus.InProgress;
    a.Owner = Caller(c);
}));
api.MapPut("alarms", (HttpContext c, UpdateAlarmCommand cmd) => ChangeOne(c, cmd.AlarmId, a =>
{
    a.Name = cmd.Name ?? a.Name;
    a.Description = cmd.Description ?? a.Description;
    a.Instructions = cmd.Instructions ?? a.Instructions;
    a.Notes = cmd.Notes ?? a.Notes;
    a.Resolution = cmd.Resolution ?? a.Resolution;
    a.AlarmPriority = cmd.AlarmPriority;
    a.AlarmStatus = cmd.AlarmStatus;
}));
api.MapPost("alarms/close", (HttpContext c, CloseAlarmCommand cmd) => ChangeOne(c, cmd.AlarmId, a =>
{
    a.AlarmStatus = AlarmStatus.Closed;
    a.Resolution = cmd.Resolution;
    a.ResolvedOn = DateTimeOffset.UtcNow;
    a.ResolvedBy = Caller(c);
}));
api.MapPost("alarms/reset", (HttpContext c, ResetAlarmCommand cmd) => ChangeOne(c, cmd.AlarmId, a =>
{
    a.AlarmStatus = AlarmStatus.New;
    a.Owner = a.Resolution = a.ResolvedBy = null;
    a.ResolvedOn = null;
}));
api.MapPost("alarms/markdelete", async (HttpContext c, MarkDeleteAlarmCommand cmd) =>
{
    lock (gate)
    {
        foreach (var alarm in alarms.Where(a => a.CreatedOn < cmd.DeleteOlderThan || cmd.AlarmIds?.Contains(a.Id) == true))
        {
            Change(alarm, Caller(c), a =>
            {
                a.AlarmStatus = AlarmStatus.Deleted;
                a.Resolution = cmd.Resolution;
            });
        }
    }
    foreach (var id in cmd.AlarmIds?.OfType<Guid>() ?? [])
    {
        await Notify(c, id, AlarmChangeAction.Removed);
    }
    if (cmd.DeleteOlderThan is { } until)
    {
        await hub.Clients.All.SendAsync(AlarmConstants.BulkAlarmsOnChangedMethodName,
            new BulkAlarmsChangedNotification { ChangedUntil = until, Action = AlarmChangeAction.Removed, RequestId = RequestId(c) });
    }
    return Results.Ok();
});

api.MapPost("alarmhistory", (AlarmHistoryQuery? query) =>
{
    lock (gate)
    {
        return Filter(alarms, query).Select(a =>
        {
            var trail = Copy<AlarmAuditTrailModel>(a);
            trail.AlarmRule = rules.Find(r => r.Id == a.AlarmRuleId);
            trail.AlarmHistories = histories[a.Id];
            return trail;
        }).ToList();
    }
});

app.Run();

/// <summary>
/// The notification stream; the service sends, clients only listen.
/// </summary>
class AlarmHub : Hub
{
}
