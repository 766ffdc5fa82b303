/*
 * Creates Refit clients for the loans API on top of one HttpClient per base URL. That client is
 * cached in a static dictionary for the life of the process. The first call for a URL sets
 * connection lease and DNS refresh times and wraps the native handler in PrestamosJaltatixHandler.
 * Later calls for the same URL reuse that client, so the session handler given then is not used.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using ModernHttpClient;
using Refit;
using TorteZa.Core.Models;

namespace TorteZa.Core.Services
{

    public class PrestamosHttpClientHelper
    {
        /// <summary>
        /// Applied to each new HttpClient, so any request lasting over three minutes is cancelled.
        /// </summary>
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromMinutes(3);
        /// <summary>
        /// Keyed by base URL; entries are added and never removed.
        /// </summary>
        static Dictionary<string, HttpClient> _httpClients = new Dictionary<string, HttpClient>();
        static object _getHttpClientLock = new object();

        /// <summary>
        /// Every client targets ApiSettings.JaltatixAPIBaseUrl, so all interfaces share one cached
        /// HttpClient.
        /// </summary>
        public static T CreateClient<T>(IJaltatixSessionHandler handler)
        {
            return RestService.For<T>(GetHttpClient(ApiSettings.JaltatixAPIBaseUrl, handler));
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        static HttpClient GetHttpClient(string baseUri, IJaltatixSessionHandler handler)
        {
            string key = baseUri;

            // The lock keeps two threads from both creating a client; Dictionary.Add would throw
            // on the second insert of the same key.
            lock (_getHttpClientLock)
            {
                HttpClient httpClient;
                if (_httpClients.TryGetValue(key, out httpClient))
                    return httpClient;

                // 60 seconds is 60000 ms; connections to this host are recycled after a minute.
                ServicePointManager
                    .FindServicePoint(new Uri(baseUri))
                    .ConnectionLeaseTimeout = (int)TimeSpan.FromSeconds(60).TotalMilliseconds; // 1 minute

                // This is key to transferfing accross network changes wifi <-> LTE
                ServicePointManager.DnsRefreshTimeout = (int)TimeSpan.FromSeconds(60).TotalMilliseconds; // 1 minute

                // The native message handler comes from the session handler and becomes the
                // innermost step of the pipeline.
                var xamarinClient = handler.GetModernHttpService().GetNativeClient();

                // Handler is set so the pipeline step can read headers from the session and store
                // renewed tokens in it.
                httpClient = new HttpClient(new PrestamosJaltatixHandler(xamarinClient) { Handler = handler })
                {
                    BaseAddress = new Uri(baseUri)
                };

                httpClient.Timeout = DEFAULT_TIMEOUT;

                _httpClients.Add(key, httpClient);
                return httpClient;
            }
        }
    }

}
