/*
 * Sits in an HttpClient handler chain for identity calls. It strips an Anonymous marker header
 * and, unless the request carried it, adds a bearer token from the session handler. It then passes
 * the request to the inner handler and inspects the reply. On success, the name=value part of each
 * Set-Cookie header is saved through the session handler. Other statuses become
 * JaltatixBackendException carrying parsed error info. Handler must be assigned before any
 * non-anonymous request, or before any successful reply that sets cookies.
 */
using System.Net;
using System.Net.Http.Headers;
using TorteZa.Core.Models;
using Newtonsoft.Json;

namespace TorteZa.Core.Services.Base;

/// <summary>
/// Identity-service handler that attaches the bearer token, keeps login cookies from successful
/// replies and maps error statuses to JaltatixBackendException.
/// </summary>
public class IdentidadHandler : DelegatingHandler
{
    public IJaltatixSessionHandler Handler { get; set; }

    /// <summary>
    /// Leaves InnerHandler unset, so it must be assigned before the first send, as
    /// DelegatingHandler requires.
    /// </summary>
    public IdentidadHandler()
    {
    }

    public IdentidadHandler(HttpMessageHandler innerHandler)
        : base(innerHandler)
    {
    }
    
    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // Remove returns whether the header was present, so the marker both flags the request and
        // is never forwarded to the server.
        bool anonymous = request.Headers.Remove("Anonymous");

        // Anonymous requests go out with no Authorization header. Unlike JaltatixHandler, no app
        // headers are added here.
        if (!anonymous)
        {
            HeaderJaltatix headers = Handler.GetUserHeaders();
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", headers.TokenIdentity);    
        }

        try
        {
            var response = await DoCallAsync(request, cancellationToken);
            // IsSuccessStatusCode already covers 204 and any other 2xx; 304 is the one extra
            // status accepted as success.
            if (response.IsSuccessStatusCode || response.StatusCode == HttpStatusCode.NoContent || response.StatusCode == HttpStatusCode.NotModified)
            {
                await ReadCookies(response);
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
            // Rethrown untouched; without this clause the general catch below would also tag
            // backend errors with the request.
            throw;
        }
        catch (Exception ex)
        {
            // Tags any other failure, such as a network error, with method and URI under the key
            // request, then rethrows it with its stack intact.
            ex.Data.Add("request", $"{request.Method}: {request.RequestUri}");
            throw;
        }
    }

    protected async Task<HttpResponseMessage> DoCallAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        return await base.SendAsync(request, cancellationToken);
    }

    /// <summary>
    /// Empty or blank text and text that is not valid JSON each get their own fixed message instead
    /// of throwing.
    /// </summary>
    protected ApiGatewayErrorInfo ManageBackendError(string responseText)
    {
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

    protected async Task ReadCookies(HttpResponseMessage response)
    {
        List<string> cookies = new List<string>();

        foreach (KeyValuePair<string, IEnumerable<string>> header in response.Headers)
        {
            if (header.Key.Equals("Set-Cookie", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string value in header.Value)
                {
                    // Keeps only the part before the first semicolon, so "sid=abc; Path=/;
                    // HttpOnly" becomes "sid=abc"; two such headers are saved together as
                    // "sid=abc;lang=es".
                    string cookie = value.Split(";").First();
                    cookies.Add(cookie);
                }
            }
        }

        // Called only when the reply carries cookies, so an earlier value is kept otherwise.
        if (cookies.Count > 0)
        {
            Handler.SetIdentidadCookies(string.Join(';', cookies));
        }
    }
}
