/*
 * Wraps an HttpClient so repositories can call the web API and get typed results instead of raw
 * responses. Each request method builds its URI by appending a relative path to the client's base
 * address. It then goes through a SendAndProcess variant, or an inline copy of it for byte arrays.
 * That path fires an activity notification, attaches a bearer token, sends the request, hands the
 * response to the notification processor and wraps the outcome. Failed status codes are not
 * thrown: the caller gets a result holding the status and body text, after the error handler has
 * seen it.
 */
using System;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Navigation;

namespace TorsaNia.UI.Code.Data
{
    public class RepoUtil
    {
        private readonly HttpClient client;
        private readonly ILogger<RepoUtil> logger;
        private readonly ITokenProvider tokenProvider;
        private readonly IRepoErrorHandler errorHandler;
        private readonly IRepoActivityNotifier activityNotifier;
        private readonly INotificationProcessor notificationProcessor;


        public RepoUtil(HttpClient client,
                        ILogger<RepoUtil> logger,
                        ITokenProvider tokenProvider,
                        IRepoErrorHandler errorHandler,
                        IRepoActivityNotifier activityNotifier,
                        INotificationProcessor notificationProcessor)
        {
            this.client = client;
            this.logger = logger;
            this.tokenProvider = tokenProvider;
            this.errorHandler = errorHandler;
            this.activityNotifier = activityNotifier;
            this.notificationProcessor = notificationProcessor;
        }


        public Task<RepoServiceResult<R>> Get<R>(string uri, RepoOptions options = null)
        {
            // Only the path before any '?' is logged, so values that Get<R, S> appends as a query
            // string stay out of this log line.
            logger.LogInformation(uri?.Split('?')[0]);

            var req = new HttpRequestMessage()
            {
                Method = HttpMethod.Get,
                RequestUri = new Uri(client.BaseAddress?.ToString() + uri),
            };

            return SendAndProcess<R>(req, options);
        }

        public async Task<RepoServiceResult<byte[]>> GetByteArray(string uri, RepoOptions options = null)
        {
            logger.LogInformation(uri);

            var req = new HttpRequestMessage()
            {
                Method = HttpMethod.Get,
                RequestUri = new Uri(client.BaseAddress?.ToString() + uri),
            };

            // The steps run in the same order as SendAndProcess, but a successful body is read as
            // raw bytes rather than JSON.
            FireNotifications(options);
            await SetupToken(req);

            var resp = await client.SendAsync(req);
            logger.LogInformation($"Status Code: {resp.StatusCode}");
            notificationProcessor.Process(resp);
            if (resp.IsSuccessStatusCode)
            {
                var statusCode = resp.StatusCode;
                var byteArrayResp = await resp.Content.ReadAsByteArrayAsync();
                return new RepoServiceResult<byte[]>(statusCode, byteArrayResp);
            }

            // On failure the body is read as text, not bytes, so the error handler and the caller
            // see the server's message.
            var err = new RepoServiceResult<byte[]>(resp.StatusCode, await resp.Content.ReadAsStringAsync());
            errorHandler.Process(err, options?.ErrorHandlerOptions);
            return err;
        }

        public Task<RepoServiceResult<R>> Get<R, S>(string uri, S searchArgs, RepoOptions options = null)
            where S : class
        {
            // The search object is turned into a query string on the path, then this delegates, so
            // it shares Get<R>'s logging and processing.
            uri = QueryStringHelper.ObjectToQueryString(uri, searchArgs);

            return Get<R>(uri, options);
        }


        /// <summary>
        /// For callers that know the result type only as a Type; the body is deserialised into that
        /// type and returned as object.
        /// </summary>
        public Task<RepoServiceResultObject> Get(Type returnDataType, string uri, RepoOptions options = null)
        {
            logger.LogInformation(uri);

            var req = new HttpRequestMessage()
            {
                Method = HttpMethod.Get,
                RequestUri = new Uri(client.BaseAddress?.ToString() + uri),
            };

            return SendAndProcess(returnDataType, req, options);
        }


        public Task<RepoServiceResult<T>> Put<T>(string uri, RepoOptions options = null)
        {
            // With no payload the body type is object and the data is null, so no content is sent.
            return InternalSave<T, object>(default, uri, HttpMethod.Put, options);
        }

        public Task<RepoServiceResult<T>> Put<T>(T data, string uri, RepoOptions options = null)
        {
            return InternalSave<T, T>(data, uri, HttpMethod.Put, options);
        }

        public Task<RepoServiceResult<R>> Put<R, T>(T data, string uri, RepoOptions options = null)
        {
            return InternalSave<R, T>(data, uri, HttpMethod.Put, options);
        }

        public Task<RepoServiceResultObject> Put(Type dataType, object data, string uri, RepoOptions options = null)
        {
            return InternalSave(dataType, data, uri, HttpMethod.Put, options);
        }


        public Task<RepoServiceResult<T>> Post<T>(string uri, RepoOptions options = null)
        {
            return InternalSave<T, object>(default, uri, HttpMethod.Post, options);
        }

        public Task<RepoServiceResult<T>> Post<T>(T data, string uri, RepoOptions options = null)
        {
            return InternalSave<T, T>(data, uri, HttpMethod.Post, options);
        }

        public Task<RepoServiceResult<R>> Post<R, T>(T data, string uri, RepoOptions options = null)
        {
            return InternalSave<R, T>(data, uri, HttpMethod.Post, options);
        }

        public Task<RepoServiceResultObject> Post(Type dataType, object data, string uri, RepoOptions options = null)
        {
            return InternalSave(dataType, data, uri, HttpMethod.Post, options);
        }


        public Task<RepoServiceResult<R>> Delete<R>(string uri, RepoOptions options = null)
        {
            return InternalSave<R, object>(default, uri, HttpMethod.Delete, options);
        }

        /// <summary>
        /// deleteArgs go into the query string; D only types the default body, which is null
        /// because D is a class, so no content is sent.
        /// </summary>
        public Task<RepoServiceResult<R>> Delete<R, D>(string uri, object deleteArgs, RepoOptions options = null)
            where D : class
        {
            uri = QueryStringHelper.ObjectToQueryString(uri, deleteArgs);

            return InternalSave<R, D>(default, uri, HttpMethod.Delete, options);
        }



        /// <summary>
        /// Fetching the token may make its own network call when nothing is cached; the header is
        /// set even if the token comes back empty.
        /// </summary>
        public async Task SetupToken(HttpRequestMessage reqMsg)
        {
            var token = await tokenProvider.FetchToken();
            reqMsg.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
        }

        Task<RepoServiceResultObject> InternalSave(Type dataType, object data, string uri, HttpMethod method, RepoOptions options)
        {
            var message = new HttpRequestMessage()
            {
                Method = method,
                RequestUri = new Uri(client.BaseAddress?.ToString() + uri),
            };

            // Content is attached only for non-null data, so payload-free Put, Post and Delete
            // calls send no body.
            if (data != null)
            {
                message.Content = JsonContent.Create(data);
            }

            return SendAndProcess(dataType, message, options);
        }

        Task<RepoServiceResult<R>> InternalSave<R, T>(T data, string uri, HttpMethod method, RepoOptions options)
        {
            var message = new HttpRequestMessage()
            {
                Method = method,
                RequestUri = new Uri(client.BaseAddress?.ToString() + uri),
            };

            // For a value-type T this check is always true, so a default such as 0 is still sent
            // as JSON.
            if (data != null)
            {
                message.Content = JsonContent.Create(data);
            }

            return SendAndProcess<R>(message, options);
        }

        /// <summary>
        /// Core pipeline for typed calls. The activity notice fires before any await, so it happens
        /// even if the token fetch or the send later throws.
        /// </summary>
        async Task<RepoServiceResult<R>> SendAndProcess<R>(HttpRequestMessage requestMessage, RepoOptions options)
        {
            FireNotifications(options);
            await SetupToken(requestMessage);

            var resp = await client.SendAsync(requestMessage);
            logger.LogInformation($"Status Code: {resp.StatusCode}");
            // Every response, successful or not, reaches the notification processor before its
            // status is inspected.
            notificationProcessor.Process(resp);
            if (resp.IsSuccessStatusCode)
            {
                // NoValueResponse callers get a fresh instance and the body is never read, so an
                // empty 200 or a 204 both work.
                if (typeof(R) == typeof(NoValueResponse))
                    return new RepoServiceResult<R>(resp.StatusCode, Activator.CreateInstance<R>());

                // A 204 has no body to parse: nullable result types get a result with only the
                // status, and other types raise an exception instead.
                if (resp.StatusCode == HttpStatusCode.NoContent)
                {
                    if (!NullHelper.IsNullable<R>())
                        throw new Exception("Type " + typeof(R).Name + " is not nullable");
                    return new RepoServiceResult<R>(resp.StatusCode);
                }
                var statusCode = resp.StatusCode;
                var sendResp = await resp.Content.ReadFromJsonAsync<R>();
                return new RepoServiceResult<R>(statusCode, sendResp);
            }
            // The result carries the status and raw body text. The error handler gets the caller's
            // ErrorHandlerOptions, or null when no options were passed.
            var err = new RepoServiceResult<R>(resp.StatusCode, await resp.Content.ReadAsStringAsync());
            errorHandler.Process(err, options?.ErrorHandlerOptions);
            return err;
        }

        void FireNotifications(RepoOptions options)
        {
            // Notification is on by default; only an options object with SkipNotification set
            // suppresses it.
            if ((options == null) || !options.SkipNotification)
            {
                activityNotifier.Notify();
            }
        }

        /// <summary>
        /// Mirrors SendAndProcess&lt;R&gt; for a runtime Type, without the NoValueResponse
        /// shortcut.
        /// </summary>
        async Task<RepoServiceResultObject> SendAndProcess(Type dataType, HttpRequestMessage requestMessage, RepoOptions options)
        {
            FireNotifications(options);
            await SetupToken(requestMessage);

            var resp = await client.SendAsync(requestMessage);
            logger.LogInformation($"Status Code: {resp.StatusCode}");
            notificationProcessor.Process(resp);
            if (resp.IsSuccessStatusCode)
            {
                if (resp.StatusCode == HttpStatusCode.NoContent)
                {
                    if (!NullHelper.IsNullable(dataType))
                        throw new Exception("Type " + dataType.Name + " is not nullable");
                    return new RepoServiceResultObject(resp.StatusCode);
                }
                var statusCode = resp.StatusCode;
                var sendResp = await resp.Content.ReadFromJsonAsync(dataType);
                return new RepoServiceResultObject(statusCode, sendResp);
            }
            var err = new RepoServiceResultObject(resp.StatusCode, await resp.Content.ReadAsStringAsync());
            errorHandler.Process(err, options?.ErrorHandlerOptions);
            return err;
        }
    }
}
