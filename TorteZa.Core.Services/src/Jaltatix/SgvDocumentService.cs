/*
 * Downloads a document as raw bytes with an HTTP GET, sending the caller's value as the Cookie
 * header. The client comes from HttpClientHelper for the URL, and the shared ApiSettings token can
 * cancel the request.
 */
using TorteZa.Core.Models;
using System.Net.Http;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public class SgvDocumentService : ISgvDocumentService
    {
        public async Task<byte[]> DescargarDocumentoSgv(string url, string cookieValue)
        {
            var httpClient = HttpClientHelper.GetHttpClient(url);
            var request = new HttpRequestMessage();
            request.Headers.Add("Cookie", cookieValue);
            request.Method = HttpMethod.Get;
            request.RequestUri = new System.Uri(url);

            var response = new HttpResponseMessage();
            try
            {
                response = await httpClient.SendAsync(request, ApiSettings.CancelTokenSource.Token);
                // The body is read before the status check, so error responses are downloaded too.
                // A non-success status then becomes a JaltatixBackendException with a generic
                // message.
                var bytes = await response.Content.ReadAsByteArrayAsync();
                if (response.IsSuccessStatusCode)
                    return bytes;
                throw new JaltatixBackendException(new ApiGatewayErrorInfo { Message = "Error al descargar el documento" });
            }
            catch (System.OperationCanceledException)
            {
                // Cancellation and all other exceptions reach the caller unchanged.
                throw;
            }
            catch (JaltatixBackendException)
            {
                throw;
            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }
}
