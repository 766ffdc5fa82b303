/*
 * Message handler for the loans API. Before sending, it strips an "Anonymous" marker header and
 * adds app and user headers. After the call, it stores any renewed session token and runs the
 * expired-session check. Successful responses then go through the rejection check. A 502 or 503
 * becomes a fixed "50X" backend exception. Any other failure is parsed into a
 * JaltatixBackendException. Other exceptions get the request method and URI attached before they
 * are rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using ModernHttpClient;
using Newtonsoft.Json;
using TorteZa.Core.Models;
using TorteZa.Core.Services.Base;
using Refit;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// Loans API pipeline step: adds headers, takes up session token renewals, and turns backend
    /// failures into JaltatixBackendException.
    /// </summary>
    public class PrestamosJaltatixHandler : JaltatixHandler
    {
        /// <summary>
        /// The inner handler is the native client supplied by PrestamosHttpClientHelper.
        /// </summary>
        public PrestamosJaltatixHandler(HttpMessageHandler innerHandler) : base(innerHandler)
        { }

        /// <summary>
        /// Needs Handler to be set before the first request, since the very first lines read
        /// headers from it.
        /// </summary>
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Remove returns whether the marker was present, so the header decides anonymous mode
            // and is never sent.
            var isAnonymous = request.Headers.Remove("Anonymous");
            HttpClientHelper.AddHeaders(request.Headers, Handler.GetAppHeaders());
            HttpClientHelper.AddJaltatixHeaders(request.Headers, Handler.GetUserHeaders(), isAnonymous);

            try
            {
                // Performs the actual send through the base class.
                HttpResponseMessage response = await DoCallAsync(request, cancellationToken);
                //Headers de respuesta

                bool foundHeader = response.Headers.TryGetValues(WebApiHeadersHelper.USER_SESSSION_TOKEN_HEADER, out var values);
                // The expiry header is read only together with a token; an expiry header on its
                // own is ignored.
                bool foundHeaderEx = response.Headers.TryGetValues(WebApiHeadersHelper.USER_SESSSION_TOKEN_EXPIREDIN_HEADER, out var valuesEx);
                if (foundHeader && !string.IsNullOrEmpty(values.FirstOrDefault()))
                {
                    // Convert.ToInt32 throws on a non-numeric expiry; that reaches the general
                    // catch and is rethrown with the request attached.
                    if (foundHeaderEx && !string.IsNullOrEmpty(valuesEx.FirstOrDefault()))
                        Handler.SetSessionToken(values.FirstOrDefault(), Convert.ToInt32(valuesEx.FirstOrDefault()));
                    else
                        Handler.SetSessionToken(values.FirstOrDefault());
                }                

                // Runs before the status check, so an expired session is detected on error
                // responses as well.
                await CheckSesionExpirada(response);

                // 204 already counts as success; 304 is added explicitly. Only these responses go
                // through the rejection check.
                if (response.IsSuccessStatusCode
                    || response.StatusCode == HttpStatusCode.NoContent
                    || response.StatusCode == HttpStatusCode.NotModified)
                {
                    await CheckRejection(response);
                    return response;
                }

                //Hacemos esto específicamente para el 502, porque se empiezan a crear las bandarejas.
                if (response.StatusCode == HttpStatusCode.BadGateway || response.StatusCode == HttpStatusCode.ServiceUnavailable)
                {
                    // The body is not read for these codes; callers always get Message "RP
                    // Timeout" and Code "50X".
                    throw new JaltatixBackendException(new ApiGatewayErrorInfo { Message = "RP Timeout", Code = "50X" });
                }

                //Tratamiento custom de error
                var errorContent = await response.Content.ReadAsStringAsync();
                // Any other failing status reads the body and passes it to ManageBackendError to
                // build the exception's error info.
                throw new JaltatixBackendException( ManageBackendError(errorContent));   

            }
			catch (OperationCanceledException oce)
			{
                // Tags the cancellation with method and URI, then rethrows it unchanged.
                oce.Data.Add("request", $"{request.Method}: {request.RequestUri}");
                throw;
			}
            catch (JaltatixBackendException)
            {
                // Backend exceptions built above pass through unchanged and without the request
                // tag.
                throw;
            }
            catch (Exception e)
            {
                // Any other exception, including a bad expiry value, gets the same request tag
                // before it is rethrown.
                e.Data.Add("request", $"{request.Method}: {request.RequestUri}");
                throw;
            }            
        }

    }
}
