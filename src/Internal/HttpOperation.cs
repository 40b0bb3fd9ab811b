/*
 * Builds, sends and reads one HTTP request for every operation-group method. The URL is the
 * client's BaseUri plus a relative path and an optional api-version; then the x-requestid, custom
 * headers, JSON body and credentials are applied in that order. Only a 200 answer counts as
 * success, and any other status throws HttpOperationException holding both messages and the raw
 * answer text. A non-empty 200 answer is deserialized as T with the client's
 * DeserializationSettings.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace Ixdalin.Alarms.Client.Internal
{
    /// <summary>
    /// Sends one request of an operation group and reads its answer.
    /// </summary>
    internal static class HttpOperation
    {
        /// <summary>
        /// Rejects a missing required body, then runs the body's own validation.
        /// </summary>
        internal static void Validate(object body, System.Action validate)
        {
            if (body == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "body");
            }
            validate();
        }

        /// <summary>
        /// Joins BaseUri and path with one slash, adds api-version, x-requestid, the custom
        /// headers, the JSON body and the credentials, and reads a 200 answer as T.
        /// </summary>
        internal static async Task<HttpOperationResponse<T>> SendAsync<T>(AlarmsClient client, HttpMethod method, string path, string apiVersion, string xRequestid, object body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
        {
            var url = client.BaseUri.AbsoluteUri.TrimEnd('/') + "/" + path;
            if (apiVersion != null)
            {
                url += "?api-version=" + System.Uri.EscapeDataString(apiVersion);
            }
            var request = new HttpRequestMessage(method, url);
            if (xRequestid != null)
            {
                request.Headers.TryAddWithoutValidation("x-requestid", xRequestid);
            }
            if (customHeaders != null)
            {
                foreach (var header in customHeaders)
                {
                    // Removing first lets a custom header replace an existing value, such as
                    // x-requestid, instead of adding a second one.
                    request.Headers.Remove(header.Key);
                    request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }
            string requestContent = null;
            if (body != null)
            {
                // The body is kept as text so that an error can report the exact content sent.
                requestContent = SafeJsonConvert.SerializeObject(body, client.SerializationSettings);
                request.Content = new StringContent(requestContent, Encoding.UTF8);
                request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            if (client.Credentials != null)
            {
                // Credentials are applied last, after the headers and content, just before
                // sending.
                await client.Credentials.ProcessHttpRequestAsync(request, cancellationToken).ConfigureAwait(false);
            }
            var response = await client.HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            var responseContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            // A 201 or 204 answer also throws here.
            if (response.StatusCode != HttpStatusCode.OK)
            {
                throw new HttpOperationException(string.Format("Operation returned an invalid status code '{0}'", response.StatusCode))
                {
                    Request = new HttpRequestMessageWrapper(request, requestContent),
                    Response = new HttpResponseMessageWrapper(response, responseContent),
                    Body = responseContent
                };
            }
            var result = new HttpOperationResponse<T> { Request = request, Response = response };
            // An empty answer leaves Body at its default, which is null for lists, models and
            // int?.
            if (!string.IsNullOrEmpty(responseContent))
            {
                try
                {
                    result.Body = SafeJsonConvert.DeserializeObject<T>(responseContent, client.DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    // Malformed JSON comes out as SerializationException carrying the raw answer
                    // text.
                    throw new SerializationException("Unable to deserialize the response.", responseContent, ex);
                }
            }
            return result;
        }
    }
}
