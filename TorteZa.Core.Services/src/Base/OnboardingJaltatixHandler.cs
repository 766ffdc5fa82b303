/*
 * Message handler in an HttpClient pipeline for the gateway. Before each send it strips an
 * "Anonymous" marker header and adds app and user headers from the shared IJaltatixSessionHandler,
 * then forwards the request to the inner handler. On the way back it stores any session token the
 * response carries, turns a 401 into a session error, and checks success bodies for a rejection
 * flag. Any other status becomes a JaltatixOnboardingBackendException built from the JSON error
 * body, while other exceptions are rethrown tagged with the request method and URI.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using System.Threading;

namespace TorteZa.Core.Services.Base
{
    public class OnboardingJaltatixHandler : DelegatingHandler
    {
        /// <summary>
        /// Must be assigned before the first send: SendAsync calls it outside the try block, so a
        /// null here fails without the request tag.
        /// </summary>
        public IJaltatixSessionHandler Handler { get; set; }

        /// <summary>
        /// Leaves InnerHandler unset; it must be assigned before this handler sends anything.
        /// </summary>
        public OnboardingJaltatixHandler()
        {
        }

        public OnboardingJaltatixHandler(HttpMessageHandler innerHandler) : base(innerHandler)
        {
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Remove returns true only if the marker was present. Refit methods declaring
            // "Anonymous: true" therefore reach the gateway without it, and they set the flag
            // passed to AddJaltatixHeaders.
            bool isAnonymous = request.Headers.Remove("Anonymous");
            HttpClientHelper.AddHeaders(request.Headers, Handler.GetAppHeaders());
            HttpClientHelper.AddJaltatixHeaders(request.Headers, Handler.GetUserHeaders(), isAnonymous);

            try
            {
                var response = await DoCallAsync(request, cancellationToken);

                // The token is read before any status check, so a token that comes back with a 401
                // or an error status is still stored.
                bool respuestaContieneToken = response.Headers.TryGetValues("x-talvotix-st", out var itstKey);
                bool respuestaContienetiempoToken = response.Headers.TryGetValues("x-talvotix-st-expirein", out var itstexpirataimeKey);

                if (respuestaContieneToken && !string.IsNullOrEmpty(itstKey.FirstOrDefault()))
                {
                    if(respuestaContienetiempoToken && !string.IsNullOrEmpty(itstexpirataimeKey.FirstOrDefault()))
                    {
                        // A non-numeric expiry value makes int.Parse throw, which the general
                        // catch below tags and rethrows.
                        Handler.SetSessionToken(itstKey.FirstOrDefault(), int.Parse(itstexpirataimeKey.FirstOrDefault()));
                    }
                    else
                    {
                        Handler.SetSessionToken(itstKey.FirstOrDefault());
                    }
                }

                await CheckSesionExpirada(response);

                // NoContent (204) already counts as success; NotModified (304) does not, so it is
                // listed to be treated the same way.
                if (response.IsSuccessStatusCode || response.StatusCode == HttpStatusCode.NoContent || response.StatusCode == HttpStatusCode.NotModified)
                {
                    await CheckRejection(response);
                    return response;
                }

                string jsonstring = await response.Content.ReadAsStringAsync();
                throw new JaltatixOnboardingBackendException(ManageBackendError(jsonstring));
            }
            catch (OperationCanceledException cex)
            {
                cex.Data.Add("request", $"{request.Method}: {request.RequestUri}");

                throw;
            }
            catch (JaltatixOnboardingBackendException)
            {
                // Rethrown untouched, and placed ahead of the general catch, so backend errors
                // never get the request tag.
                throw;
            }
            catch (Exception e)
            {
                e.Data.Add("request", $"{request.Method}: {request.RequestUri}");

                throw;
            }

        }

        /// <summary>
        /// Only a 401 acts here. The session is marked expired first. A body equal to exactly "119"
        /// then raises the login-rejected error with code 119, and any other body, including "119"
        /// with whitespace or quotes, raises the session-expired error.
        /// </summary>
        protected async Task CheckSesionExpirada(HttpResponseMessage response)
        {
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                Handler.SetSesionExpirada();
                var responsecodevalorstring = await response.Content.ReadAsStringAsync();
                if (responsecodevalorstring == "119")
                {
                    throw new JaltatixOnboardingBackendException(new ApiGatewayErrorInfo()
                    {
                        FriendlyMessage = "Inicio de sesión rechazado",
                        Message = "Inicio de sesión rechazado",
                        Code = "119"
                    });
                }
                // SESION EXPIRADA
                throw new JaltatixOnboardingBackendException(new ApiGatewayErrorInfo()
                {
                    FriendlyMessage = "La sesión ha expirado. Comprueba que no has iniciado sesión en otro dispositivo e inténtalo de nuevo",
                    Message = "La sesión ha expirado. Comprueba que no has iniciado sesión en otro dispositivo e inténtalo de nuevo"
                });
            }
        }

        protected async Task<HttpResponseMessage> DoCallAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            return await base.SendAsync(request, cancellationToken);
        }

        /// <summary>
        /// Empty or whitespace-only bodies and unparsable JSON each yield a fixed message instead
        /// of throwing; valid JSON is deserialised as it is.
        /// </summary>
        protected ApiGatewayErrorInfo ManageBackendError(string responseText)
        {
            if (!string.IsNullOrWhiteSpace(responseText))
            {
                try
                {
                    var result = JsonConvert.DeserializeObject<ApiGatewayErrorInfo>(responseText);
                    return result;
                }
                catch (JsonException)
                {
                    return new ApiGatewayErrorInfo { Message = "Contenido de la respuesta del error no válido" };
                }
            }
            return new ApiGatewayErrorInfo { Message = "Contenido de la respuesta del error vacía" };
        }

        /// <summary>
        /// Reads the success body. An empty body passes; otherwise a true Rejected flag throws with
        /// only FriendlyMessage set, from RejectedMessage.
        /// </summary>
        protected async Task CheckRejection(HttpResponseMessage response)
        {
            string responseText = await response.Content.ReadAsStringAsync();
            if (!string.IsNullOrWhiteSpace(responseText))
            {
                var responseObj = JsonConvert.DeserializeObject<BaseApiResponse>(responseText);
                if (responseObj.Rejected)
                {
                    throw new JaltatixOnboardingBackendException(new ApiGatewayErrorInfo()
                    {
                        FriendlyMessage = responseObj.RejectedMessage
                    });
                }
            }
        }


    }
}
