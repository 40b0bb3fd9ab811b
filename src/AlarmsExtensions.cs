using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;
using Ixdalin.Alarms.Client.Models;

namespace Ixdalin.Alarms.Client
{
    /// <summary>
    /// Extension methods for IAlarms.
    /// </summary>
    public static class AlarmsExtensions
    {
            /// <summary>
            /// Get all active alarms in a query
            /// </summary>
            /// <remarks>
            /// Get all active alarms in a query
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='body'>
            /// </param>
            public static System.Collections.Generic.IList<AlarmModel> GetActiveAlarms(this IAlarms operations, string apiVersion = default(string), AlarmQuery body = default(AlarmQuery))
            {
                // Blocks the calling thread until the request completes; on a thread with a
                // single-threaded synchronization context, prefer the async overload.
                return operations.GetActiveAlarmsAsync(apiVersion, body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get all active alarms in a query
            /// </summary>
            /// <remarks>
            /// Get all active alarms in a query
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<AlarmModel>> GetActiveAlarmsAsync(this IAlarms operations, string apiVersion = default(string), AlarmQuery body = default(AlarmQuery), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response wrapper is disposed on leaving the block; Body is read first, so
                // the returned list stays usable after disposal.
                using (var _result = await operations.GetActiveAlarmsWithHttpMessagesAsync(apiVersion, body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the alarm users.
            /// </summary>
            /// <remarks>
            /// Get the alarm users.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            public static System.Collections.Generic.IList<string> GetAlarmUsers(this IAlarms operations, string apiVersion = default(string))
            {
                // Synchronous wrapper; failures come back as the original exception because
                // GetResult does not wrap it in AggregateException.
                return operations.GetAlarmUsersAsync(apiVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the alarm users.
            /// </summary>
            /// <remarks>
            /// Get the alarm users.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<string>> GetAlarmUsersAsync(this IAlarms operations, string apiVersion = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The list is taken from Body before the HTTP response is disposed.
                using (var _result = await operations.GetAlarmUsersWithHttpMessagesAsync(apiVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the number of new alarms.
            /// </summary>
            /// <remarks>
            /// Get the number of new alarms.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            public static int? GetNumberOfNewAlarms(this IAlarms operations, string apiVersion = default(string))
            {
                // Returns a nullable int, so callers must handle a null count as well as zero.
                return operations.GetNumberOfNewAlarmsAsync(apiVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the number of new alarms.
            /// </summary>
            /// <remarks>
            /// Get the number of new alarms.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            public static async System.Threading.Tasks.Task<int?> GetNumberOfNewAlarmsAsync(this IAlarms operations, string apiVersion = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Body is null when the response has no count; this value is passed on unchanged.
                using (var _result = await operations.GetNumberOfNewAlarmsWithHttpMessagesAsync(apiVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the number of inProcess alarms.
            /// </summary>
            /// <remarks>
            /// Get the number of inProcess alarms.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            public static int? GetNumberOfInProcessAlarms(this IAlarms operations, string apiVersion = default(string))
            {
                // Blocks until the count arrives; a failing status code is raised here as
                // HttpOperationException.
                return operations.GetNumberOfInProcessAlarmsAsync(apiVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the number of inProcess alarms.
            /// </summary>
            /// <remarks>
            /// Get the number of inProcess alarms.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            public static async System.Threading.Tasks.Task<int?> GetNumberOfInProcessAlarmsAsync(this IAlarms operations, string apiVersion = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Same shape as the new-alarm count: null when the body is empty, disposed after
                // the value is copied out.
                using (var _result = await operations.GetNumberOfInProcessAlarmsWithHttpMessagesAsync(apiVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get alarm details by id.
            /// </summary>
            /// <remarks>
            /// Retrieve the alarm.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='alarmId'>
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            public static AlarmModel Get(this IAlarms operations, System.Guid alarmId, string apiVersion = default(string))
            {
                // alarmId is a value type, so an empty Guid is still sent; nothing here rejects
                // it.
                return operations.GetAsync(alarmId, apiVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get alarm details by id.
            /// </summary>
            /// <remarks>
            /// Retrieve the alarm.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='alarmId'>
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            public static async System.Threading.Tasks.Task<AlarmModel> GetAsync(this IAlarms operations, System.Guid alarmId, string apiVersion = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Body is read before disposal; the returned AlarmModel does not depend on the
                // response object.
                using (var _result = await operations.GetWithHttpMessagesAsync(alarmId, apiVersion, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Accept an alarm.
            /// </summary>
            /// <remarks>
            /// Accept the alarm.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xRequestid'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            public static void Accept(this IAlarms operations, string xRequestid, AcceptAlarmCommand body, string apiVersion = default(string))
            {
                // xRequestid is passed through as given; a null or repeated value reaches the
                // service unchanged.
                operations.AcceptAsync(xRequestid, body, apiVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Accept an alarm.
            /// </summary>
            /// <remarks>
            /// Accept the alarm.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xRequestid'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            public static async System.Threading.Tasks.Task AcceptAsync(this IAlarms operations, string xRequestid, AcceptAlarmCommand body, string apiVersion = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.AcceptWithHttpMessagesAsync(xRequestid, body, apiVersion, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// Update an alarm.
            /// </summary>
            /// <remarks>
            /// Update the alarm.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xRequestid'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            public static void Update(this IAlarms operations, string xRequestid, UpdateAlarmCommand body, string apiVersion = default(string))
            {
                // Nothing is returned; success means only that no exception was thrown.
                operations.UpdateAsync(xRequestid, body, apiVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update an alarm.
            /// </summary>
            /// <remarks>
            /// Update the alarm.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xRequestid'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            public static async System.Threading.Tasks.Task UpdateAsync(this IAlarms operations, string xRequestid, UpdateAlarmCommand body, string apiVersion = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.UpdateWithHttpMessagesAsync(xRequestid, body, apiVersion, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// Close an alarm.
            /// </summary>
            /// <remarks>
            /// Close the alarm.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xRequestid'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            public static void Close(this IAlarms operations, string xRequestid, CloseAlarmCommand body, string apiVersion = default(string))
            {
                // Synchronous close; blocks until the service answers or throws.
                operations.CloseAsync(xRequestid, body, apiVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Close an alarm.
            /// </summary>
            /// <remarks>
            /// Close the alarm.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xRequestid'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            public static async System.Threading.Tasks.Task CloseAsync(this IAlarms operations, string xRequestid, CloseAlarmCommand body, string apiVersion = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.CloseWithHttpMessagesAsync(xRequestid, body, apiVersion, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// Mark to delete an alarm.
            /// </summary>
            /// <remarks>
            /// Mark to delete the alarm.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xRequestid'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            public static void MarkDelete(this IAlarms operations, string xRequestid, MarkDeleteAlarmCommand body, string apiVersion = default(string))
            {
                // Marks the alarm for deletion on the service; nothing is deleted locally and no
                // value comes back.
                operations.MarkDeleteAsync(xRequestid, body, apiVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Mark to delete an alarm.
            /// </summary>
            /// <remarks>
            /// Mark to delete the alarm.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xRequestid'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            public static async System.Threading.Tasks.Task MarkDeleteAsync(this IAlarms operations, string xRequestid, MarkDeleteAlarmCommand body, string apiVersion = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.MarkDeleteWithHttpMessagesAsync(xRequestid, body, apiVersion, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// Reset an alarm.
            /// </summary>
            /// <remarks>
            /// Reset the alarm.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xRequestid'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            public static void Reset(this IAlarms operations, string xRequestid, ResetAlarmCommand body, string apiVersion = default(string))
            {
                // Blocks until the reset call finishes; an invalid status code throws.
                operations.ResetAsync(xRequestid, body, apiVersion).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Reset an alarm.
            /// </summary>
            /// <remarks>
            /// Reset the alarm.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='xRequestid'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            public static async System.Threading.Tasks.Task ResetAsync(this IAlarms operations, string xRequestid, ResetAlarmCommand body, string apiVersion = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                (await operations.ResetWithHttpMessagesAsync(xRequestid, body, apiVersion, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

    }
}
