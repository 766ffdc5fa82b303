/*
 * Handler for the main backend chain. It removes the Anonymous marker and adds app headers from
 * the static WebApiBaseService handler and user headers from its own session handler, then sends
 * the request on. From every reply it first saves any session token and optional lifetime, then
 * turns a 401 into a session error. For accepted statuses it throws if the JSON body is flagged
 * Rejected. Other statuses become JaltatixBackendException with parsed error info. The token is
 * stored before the 401 check, so even a 401 reply carrying a token updates the session.
 */
using System.Net;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Newtonsoft.Json;

namespace TorteZa.Core.Services.Base;

/// <summary>
/// Adds app and user headers, stores the session token from replies, and turns 401s, error statuses
/// and rejected bodies into JaltatixBackendException.
/// </summary>
public class JaltatixHandler : DelegatingHandler
{
    public IJaltatixSessionHandler Handler { get; set; }

    public JaltatixHandler()
    {
    }

    public JaltatixHandler(HttpMessageHandler innerHandler)
        : base(innerHandler)
    {
    }
    
    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        bool anonymous = request.Headers.Remove("Anonymous");

        HttpClientHelper.AddHeaders(request.Headers, WebApiBaseService.Handler.GetAppHeaders());
        // Unlike the identity handler, user headers are added even for anonymous requests; the
        // anonymous flag is passed on rather than skipping the call.
        HttpClientHelper.AddJaltatixHeaders(request.Headers, Handler.GetUserHeaders(), anonymous);

        try
        {
            var response = await DoCallAsync(request, cancellationToken);
            bool hasToken = response.Headers.TryGetValues("x-talvotix-st", out IEnumerable<string>? tokenCollection);
            bool hasTokenDuracion = response.Headers.TryGetValues("x-talvotix-st-expirein", out IEnumerable<string>? tokenDuracionCollection);
            // A token header that is missing, or whose first value is empty, leaves the stored
            // token as it is whatever the lifetime header says.
            if (hasToken && !string.IsNullOrEmpty(tokenCollection.FirstOrDefault()))
            {
                if (hasTokenDuracion && !string.IsNullOrEmpty(tokenDuracionCollection.FirstOrDefault()))
                {
                    // The lifetime header is read with int.Parse, so "300" stores 300, while a
                    // value it cannot read throws FormatException, which the general catch tags
                    // and rethrows. Without a usable lifetime header the token is stored with
                    // null.
                    Handler.SetSessionToken(tokenCollection.FirstOrDefault(),  int.Parse(tokenDuracionCollection.FirstOrDefault()));
                }
                else
                {
                    Handler.SetSessionToken(tokenCollection.FirstOrDefault(), null);
                }
               
            }

            // Runs before the status check so a 401 leaves through its own messages instead of the
            // generic error path below.
            await CheckSesionExpirada(response);

            if (response.IsSuccessStatusCode || response.StatusCode == HttpStatusCode.NoContent || response.StatusCode == HttpStatusCode.NotModified)
            {
                await CheckRejection(response);
                return response;
            }

            string? errorText = await response.Content.ReadAsStringAsync();
            throw new JaltatixBackendException(ManageBackendError(errorText));
        }
        catch (OperationCanceledException oce)
        {
            oce.Data.Add("request", $"{request.Method}: {request.RequestUri}");
            throw;
        }
        catch (JaltatixBackendException)
        {
            // Rethrown untouched so the errors built in this class and its helpers are not tagged
            // by the general catch below.
            throw;
        }
        catch (Exception ex)
        {
            ex.Data.Add("request", $"{request.Method}: {request.RequestUri}");
            throw;
        }
    }

    /// <summary>
    /// Marks the session expired on every 401, then always throws. A body of exactly "119" gives
    /// the rejected-login message with that code; any other body, empty included, gives the
    /// expired-session message.
    /// </summary>
    protected async Task CheckSesionExpirada(HttpResponseMessage response)
    {
        if (response.StatusCode == HttpStatusCode.Unauthorized)
        {
            Handler.SetSesionExpirada();
            string? errorText = await response.Content.ReadAsStringAsync();
            if (errorText == "119")
            {
                throw new JaltatixBackendException(new ApiGatewayErrorInfo { FriendlyMessage = "Inicio de sesión rechazado", Message = "Inicio de sesión rechazado", Code = "119" });
            }
            
            throw new JaltatixBackendException(new ApiGatewayErrorInfo { FriendlyMessage = "La sesión ha expirado. Comprueba que no has iniciado sesión en otro dispositivo e inténtalo de nuevo", Message = "La sesión ha expirado. Comprueba que no has iniciado sesión en otro dispositivo e inténtalo de nuevo" });
        }
    }

    protected async Task<HttpResponseMessage> DoCallAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        return await base.SendAsync(request, cancellationToken);
    }

    protected ApiGatewayErrorInfo ManageBackendError(string responseText)
    {
        // A null, empty or blank body takes the fallback; a body that is not valid JSON gets its own
        // error info.
        if (!string.IsNullOrWhiteSpace(responseText))
        {
            try
            {
                return JsonConvert.DeserializeObject<ApiGatewayErrorInfo>(responseText);
            }
            catch (JsonException)
            {
                return new ApiGatewayErrorInfo
                {
                    Message = "Contenido de la respuesta del error no válido",
                };
            }
        }

        return new ApiGatewayErrorInfo
        {
            Message = "Contenido de la respuesta del error vacía",
        };
    }

    /// <summary>
    /// Only reached for accepted statuses. A blank body passes; otherwise the body is read as
    /// BaseApiResponse, and a true Rejected flag throws with RejectedMessage as the friendly text.
    /// </summary>
    protected async Task CheckRejection(HttpResponseMessage response)
    {
        string contenidoRespuesta = await response.Content.ReadAsStringAsync();

        if (!string.IsNullOrWhiteSpace(contenidoRespuesta))
        {
            BaseApiResponse? baseResponse = JsonConvert.DeserializeObject<BaseApiResponse>(contenidoRespuesta);

            if (baseResponse.Rejected)
            {
                throw new JaltatixBackendException(new ApiGatewayErrorInfo { FriendlyMessage = baseResponse.RejectedMessage });
            }
        }
    }
}
