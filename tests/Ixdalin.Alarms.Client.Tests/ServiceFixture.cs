/*
 * Runs the service project as a child process on a free loopback port for the whole test
 * collection, and offers helpers that build clients and raise alarms. InitializeAsync picks the
 * port, finds the repository root, starts dotnet run and waits for the listening line. The tests
 * then reach BaseUri through CreateClientAsync, RaiseAsync and RaiseAlarmsAsync. DisposeAsync
 * kills the process tree. The ServiceCollection definition makes xunit share one instance among
 * every class marked with the service collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Net.Sockets;
using System.Threading.Tasks;
using Ixdalin.Alarms.Client.Models;
using Xunit;

namespace Ixdalin.Alarms.Client.Tests
{
    /// <summary>
    /// Starts stubs/AlarmsService on a free loopback port, as a user starts it, and stops it after.
    /// </summary>
    public sealed class ServiceFixture : IAsyncLifetime
    {
        private Process _service;
        private readonly HttpClient _events = new HttpClient();

        public Uri BaseUri { get; private set; }

        public async Task InitializeAsync()
        {
            // Binding to port 0 lets the OS choose a free port. The listener is stopped right away
            // so the service can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseUri = new Uri($"http://127.0.0.1:{port}/");

            var root = AppContext.BaseDirectory;
            // Climbs from the test output directory until it finds a folder holding stubs, so the
            // relative project path in the command resolves.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root);
            }
            var started = new TaskCompletionSource();
            var output = new List<string>();
            _service = new Process
            {
                StartInfo = new ProcessStartInfo("dotnet", $"run --no-build --project stubs/AlarmsService --urls {BaseUri}")
                {
                    WorkingDirectory = root,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                }
            };
            _service.OutputDataReceived += (_, e) =>
            {
                lock (output) output.Add(e.Data);
                // The ASP.NET Core startup line signals readiness. TrySetResult tolerates the line
                // appearing more than once.
                if (e.Data?.Contains("Now listening on") == true) started.TrySetResult();
            };
            _service.ErrorDataReceived += (_, e) => { lock (output) output.Add(e.Data); };
            _service.Start();
            _service.BeginOutputReadLine();
            _service.BeginErrorReadLine();
            // Startup fails if the process exits or 60 seconds pass before the listening line
            // appears, and the collected output goes into the exception.
            if (await Task.WhenAny(started.Task, _service.WaitForExitAsync(), Task.Delay(TimeSpan.FromSeconds(60))) != started.Task)
            {
                throw new InvalidOperationException("The stand-in service did not start:\n" + string.Join("\n", output));
            }
        }

        /// <summary>
        /// The token provider always returns the given string, which the tests treat as the user
        /// name.
        /// </summary>
        public Task<IAlarmsClient> CreateClientAsync(string token) =>
            new AlarmsClientFactory().CreateAsync(BaseUri, o => o.TokenProvider = () => Task.FromResult(token));

        /// <summary>
        /// Posts an event as the event sources do; answers the ids of the alarms it raised.
        /// </summary>
        public async Task<List<Guid>> RaiseAsync(string eventTypeId, string eventSourceId = "source-1")
        {
            var response = await _events.PostAsJsonAsync(new Uri(BaseUri, "events"), new AlarmDetailModel(eventSourceId, eventTypeId: eventTypeId));
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadFromJsonAsync<List<Guid>>();
        }

        /// <summary>
        /// Creates a rule whose one trigger fits a new event type, and raises count alarms from it,
        /// oldest first.
        /// </summary>
        public async Task<(AlarmRuleModel Rule, List<Guid> Ids)> RaiseAlarmsAsync(IAlarmsClient client, int count)
        {
            var eventType = Guid.NewGuid().ToString();
            var rule = await client.AlarmRules.CreateAsync(new CreateAlarmRuleCommand("Door", eventTriggers: new[] { new AlarmEventTriggerModel(eventTypeId: eventType, priorityOverride: AlarmPriority.High) }));
            var ids = new List<Guid>();
            for (var i = 0; i < count; i++)
            {
                // Each alarm comes from a different source id, starting at source-0, and the ids
                // are collected in the order they were raised.
                ids.AddRange(await RaiseAsync(eventType, "source-" + i));
            }
            return (rule, ids);
        }

        public Task DisposeAsync()
        {
            // entireProcessTree also stops the process that dotnet run launched, not only the
            // dotnet host.
            _service.Kill(entireProcessTree: true);
            _service.Dispose();
            _events.Dispose();
            return Task.CompletedTask;
        }
    }

    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }
}
