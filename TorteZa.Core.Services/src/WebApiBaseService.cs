/*
 * Sends JSON requests to the backend over HttpClient and maps the replies to typed results,
 * streams or exceptions. Public overloads build an HttpRequestMessage with app headers from the
 * static Handler, and add security headers, a Usuario header or a query string where asked. A
 * private worker then sets the method, URI and body and sends with ApiSettings.CancelTokenSource.
 * Successful replies go through ManageBackendResponse, which raises BackendException for a
 * BackendResult flagged as an error. Other failures get request details added to Exception.Data
 * and are rethrown, so callers can log what was sent.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using TorteZa.Core.Models;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// The static CheckModernHttp and Handler are shared by every instance. Handler must be set
    /// before any public method runs, because each one calls Handler.GetAppHeaders().
    /// </summary>
    public class WebApiBaseService
    {
		public static ICheckModernHttpService CheckModernHttp;
        public static IJaltatixSessionHandler Handler;

        public WebApiBaseService()
        {
        }
       
        /// <summary>
        /// Decision table: with CheckModernHttp set, only (useModernHttp false, isComplexOp true)
        /// yields a plain HttpClient, and every other pair wraps the native handler; both branches
        /// set a 3-minute timeout. Without CheckModernHttp, false gives a default HttpClient and
        /// true gives a NativeMessageHandler client.
        /// </summary>
        public HttpClient GetCorrectHttpClientOld(bool useModernHttp = true, bool isComplexOp = false)
        {          
			if (CheckModernHttp != null)
			{
				if (!useModernHttp && isComplexOp)
				{
					HttpClient client = new HttpClient();
					client.Timeout = TimeSpan.FromMinutes(3);
					return client;
				}
				else 
				{
					HttpClient client = new HttpClient(CheckModernHttp.GetNativeClient());
					client.Timeout = TimeSpan.FromMinutes(3);
					return client;
				}
			}
			else if (!useModernHttp)
			{
				return new HttpClient();
			}
            return new HttpClient(new ModernHttpClient.NativeMessageHandler());
        }

        /// <summary>
        /// All workers here call this with defaults, so in practice the result is the
        /// custom-handler client when CheckModernHttp is set and the framework-handler client
        /// otherwise. The plain client comes only from (false, true) with CheckModernHttp set, or
        /// from false without it.
        /// </summary>
        public HttpClient GetCorrectHttpClientNew(bool useModernHttp = true, bool isComplexOp = false)
        {
            HttpClient resultClient = null;
            if (CheckModernHttp != null)
            {
                // A non-short-circuit & on two bool values, which gives the same outcome as &&
                // here.
                if (!useModernHttp & isComplexOp)
                {
                    resultClient = HttpClientHelper.GetApiVHttpClient();                 
                }
                else
                {
                    resultClient = HttpClientHelper.GetApiVHttpClientCustomHandler(CheckModernHttp.GetNativeClient());
                }
            }
            else
            {
                resultClient = useModernHttp ? HttpClientHelper.GetApiVHttpClientFrameworkHandler() : HttpClientHelper.GetApiVHttpClient();
            }
            return resultClient;
        }

        /// <summary>
        /// App and security headers are attached first; the worker then fills in the method, URI
        /// and body on this same message.
        /// </summary>
        public Task<TOutput> SecureHttpCall<TOutput, TInput>(string endpoint, HttpMethodEnum method, TInput input, HeaderSecurity headerSecurity)
        {
            HttpRequestMessage requestMessage = new HttpRequestMessage();
            HttpClientHelper.AddHeaders(requestMessage.Headers, Handler.GetAppHeaders());
            HttpClientHelper.AddSecurityHeaders(requestMessage.Headers, headerSecurity);

            return CallWebApiAsync<TOutput, TInput>(requestMessage, endpoint, method, input);
        }
        /// <summary>
        /// Same as the secure overload minus security headers.
        /// </summary>
        public Task<TOutput> HttpCall<TOutput, TInput>(string endpoint, HttpMethodEnum method, TInput input, string version = "1")
        {
            HttpRequestMessage requestMessage = new HttpRequestMessage();
            HttpClientHelper.AddHeaders(requestMessage.Headers, Handler.GetAppHeaders());

            return CallWebApiAsync<TOutput, TInput>(requestMessage, endpoint, method, input);
        }

        public Task<TOutput> HttpCall<TOutput, TInput>(string endpoint, HttpMethodEnum method, TInput input, string usuario, string version = "1")
        {
            HttpRequestMessage requestMessage = new HttpRequestMessage();
            HttpClientHelper.AddHeaders(requestMessage.Headers, Handler.GetAppHeaders());
            // Null or empty usuario adds nothing, so the request then carries only the app
            // headers.
            if (!string.IsNullOrEmpty(usuario))
            {
                requestMessage.Headers.Add("Usuario", usuario);
            }
            return CallWebApiAsync<TOutput, TInput>(requestMessage, endpoint, method, input);
        }


        private async Task<TOutput> CallWebApiAsync<TOutput, TInput>(HttpRequestMessage requestMessage, string endpoint, HttpMethodEnum method, TInput input)
        {
            HttpClient client = GetCorrectHttpClientNew();
            HttpContent content = null;

            string url = string.Format("{0}{1}", ApiSettings.APIBaseUrl, endpoint);
            // Serialization happens before the switch, so GET and DELETE still serialize input but
            // discard the content.
            if (input != null)
                content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");            
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                // Methods outside these cases keep the HttpRequestMessage default, GET.
                switch (method)
                {
                    case HttpMethodEnum.GET:
                        requestMessage.Method = HttpMethod.Get;
                        break;
                    case HttpMethodEnum.POST:
                        requestMessage.Content = content;
                        requestMessage.Method = HttpMethod.Post;
                        break;
                    case HttpMethodEnum.PUT:
                        requestMessage.Content = content;
                        requestMessage.Method = HttpMethod.Put;
                        break;
                    case HttpMethodEnum.DELETE:
                        requestMessage.Method = HttpMethod.Delete;
                        break;
                }
                requestMessage.RequestUri = new Uri(url);
                // ApiSettings.CancelApiCalls cancels this token, which ends the send with
                // OperationCanceledException.
                response = await client.SendAsync(requestMessage, ApiSettings.CancelTokenSource.Token);
                  
                string responseText = await response.Content.ReadAsStringAsync();
                // Accepts 2xx plus 204 and 304. Failures throw HttpTalvotixException with the URL,
                // the status and the reply text in its message.
                if (response.IsSuccessStatusCode || response.StatusCode == HttpStatusCode.NoContent || response.StatusCode == HttpStatusCode.NotModified)
                    return ManageBackendResponse<TOutput>(responseText);
                else
                    throw new HttpTalvotixException((int)response.StatusCode, string.Format("Response Statuscode for {0}: {1} - {2}", url, response.StatusCode, responseText));
            }
            catch (OperationCanceledException ex)
            {
                // HttpClient timeouts arrive as TaskCanceledException, a subtype, so they are
                // tagged here as well. The input is serialized and passed through
                // RemoveSensibleData before being stored.
                ex.Data.Add("request", method.ToString() + ": " + endpoint);
                ex.Data.Add("content", HttpClientHelper.RemoveSensibleData(JsonConvert.SerializeObject(input)));
                throw;
            }
            catch (HttpTalvotixException hex)
            {                
                // Catches the status exception thrown in the try and adds the same two Data
                // entries before rethrowing it.
                hex.Data.Add("request", method.ToString() + ": " + endpoint);
                hex.Data.Add("content", HttpClientHelper.RemoveSensibleData(JsonConvert.SerializeObject(input)));
                throw;
            }
            catch (BackendException)
            {
                // BackendException passes through without Data entries.
                throw;
            }
            catch (Exception ex)
            {
                // Anything else, such as a UriFormatException or a JSON deserialization error, is
                // tagged and rethrown.
                ex.Data.Add("request", method.ToString() + ": " + endpoint);
                ex.Data.Add("content", HttpClientHelper.RemoveSensibleData(JsonConvert.SerializeObject(input)));
                throw;
            }
        }

        /// <summary>
        /// Deserializes the full reply into TOutput. If the result is a BackendResult and
        /// IsBackendError() returns true, it throws BackendException carrying that result; a null
        /// result is returned unchanged.
        /// </summary>
        private static TOutput ManageBackendResponse<TOutput>(string responseText)
        {
            TOutput output = JsonConvert.DeserializeObject<TOutput>(responseText);
            //Si hemos recibido un backend exception, lanzamos una excepcion que controlaremos en los controladores
            if (output is BackendResult && (output as BackendResult).IsBackendError())
                throw new BackendException(output as BackendResult);
            return output;
        }

        /// <summary>
        /// Secure call with no body; it uses the worker that checks cancellation before and after
        /// the send.
        /// </summary>
        public async Task<TOutput> SecureHttpCall<TOutput>(string endpoint, HttpMethodEnum method, HeaderSecurity headerSecurity)
        {
            HttpRequestMessage requestMessage = new HttpRequestMessage();
            HttpClientHelper.AddHeaders(requestMessage.Headers, Handler.GetAppHeaders());
            HttpClientHelper.AddSecurityHeaders(requestMessage.Headers, headerSecurity);

            return await CallWebApiAsync<TOutput>(requestMessage, endpoint, method);     
        }
        
        /// <summary>
        /// Secure call that sends input and returns no value. Errors surface as exceptions from the
        /// awaited Task.
        /// </summary>
        public Task SecureHttpCall<TInput>(string endpoint, HttpMethodEnum method, TInput input, HeaderSecurity headerSecurity)
        {
            HttpRequestMessage requestMessage = new HttpRequestMessage();
            HttpClientHelper.AddHeaders(requestMessage.Headers, Handler.GetAppHeaders());
            HttpClientHelper.AddSecurityHeaders(requestMessage.Headers, headerSecurity);

            return  CallWebApiAsync<TInput>(requestMessage, input, endpoint, method);            
        }
         
        /// <summary>
        /// Reads a list with the parameters in the query string. Only unsigned calls exist, and
        /// they carry no security headers.
        /// </summary>
        public Task<List<T>> ListAsync<T>(string url, HttpMethodEnum oMethod, List<KeyValuePair<string, object>> lsParam = null,
            SignedTypeEnum mSignType = SignedTypeEnum.NONE, bool lEsAnonimo = false)
        {
            // Example: [("a", 1), ("b c", "x&y")] becomes "?a=1&b%20c=x%26y", and a decimal 1.5 is
            // written as "1.5" under the invariant culture. A null or empty list adds nothing. A
            // null value becomes an empty string, giving "key=".
            var query = lsParam == null || lsParam.Count == 0
                ? ""
                : "?" + string.Join("&", lsParam.Select(p => $"{Uri.EscapeDataString(p.Key)}={Uri.EscapeDataString(Convert.ToString(p.Value, System.Globalization.CultureInfo.InvariantCulture) ?? "")}"));
            // The query is appended to url, and the request goes through the no-body HttpCall with
            // app headers only.
            return HttpCall<List<T>>(url + query, oMethod);
        }

        /// <summary>
        /// Unsigned call with no body that returns a typed result.
        /// </summary>
        public Task<TOutput> HttpCall<TOutput>(string endpoint, HttpMethodEnum method)
        {
            HttpRequestMessage requestMessage = new HttpRequestMessage();
            HttpClientHelper.AddHeaders(requestMessage.Headers, Handler.GetAppHeaders());
                        
            return CallWebApiAsync<TOutput>(requestMessage, endpoint, method);
        }
        
        /// <summary>
        /// Note the argument order endpoint, input, method, which differs from the typed overloads.
        /// </summary>
        public Task HttpCall<TInput>(string endpoint, TInput input, HttpMethodEnum method)
        {
            HttpRequestMessage requestMessage = new HttpRequestMessage();
            HttpClientHelper.AddHeaders(requestMessage.Headers, Handler.GetAppHeaders());
            
            return CallWebApiAsync<TInput>(requestMessage, input, endpoint, method);
        }        

        /// <summary>
        /// When isExternalWeb is true, endpoint is treated as a complete URL rather than a path
        /// under APIBaseUrl.
        /// </summary>
        public Task<System.IO.Stream> DownloadDocument(string endpoint, HttpMethodEnum method, bool isExternalWeb = false)
        {
            HttpRequestMessage requestMessage = new HttpRequestMessage();
            HttpClientHelper.AddHeaders(requestMessage.Headers, Handler.GetAppHeaders());
            
            return DownloadDocument(requestMessage, endpoint, method, isExternalWeb);
        }


        /// <summary>
        /// Typed worker for calls without a body; it adds only a request entry to Data on failure,
        /// since there is no input to record.
        /// </summary>
        private async Task<TOutput> CallWebApiAsync<TOutput>(HttpRequestMessage requestMessage, string endpoint, HttpMethodEnum method)
        {
            HttpClient client = GetCorrectHttpClientNew();
            // Never assigned, so POST and PUT from this worker send no content.
            HttpContent content = null;
            var cancelToken = ApiSettings.CancelTokenSource.Token;
            string url = string.Format("{0}{1}", ApiSettings.APIBaseUrl, endpoint);

            // Because this check runs outside the try, a cancel requested before the call throws
            // with no request entry in Data.
            cancelToken.ThrowIfCancellationRequested();
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                switch (method)
                {
                    case HttpMethodEnum.GET:
                        requestMessage.Method = HttpMethod.Get;
                        break;
                    case HttpMethodEnum.POST:
                        requestMessage.Content = content;
                        requestMessage.Method = HttpMethod.Post;
                        break;
                    case HttpMethodEnum.PUT:
                        requestMessage.Content = content;
                        requestMessage.Method = HttpMethod.Put;
                        break;
                    case HttpMethodEnum.DELETE:
                        requestMessage.Method = HttpMethod.Delete;
                        break;
                }

                requestMessage.RequestUri = new Uri(url);
                response = await client.SendAsync(requestMessage, cancelToken);
                // Stops here if a cancel arrived while the send was in flight, before the body is
                // read.
                cancelToken.ThrowIfCancellationRequested();
                string responseText = await response.Content.ReadAsStringAsync();                
                // 204 and 304 count as success even though 304 is outside IsSuccessStatusCode. The
                // failure messages below omit the reply text.
                if (response.IsSuccessStatusCode || response.StatusCode == HttpStatusCode.NoContent || response.StatusCode == HttpStatusCode.NotModified)
                    return ManageBackendResponse<TOutput>(responseText);
                else
                {
                    // Plain substring match on the error body. Any failing reply whose text
                    // contains this name becomes InfoBolsaException instead of
                    // HttpTalvotixException.
                    if (responseText.Contains("InfoBolsaException"))
                        throw new InfoBolsaException((int)response.StatusCode, string.Format("Response status for {0}:{1}", url, response.StatusCode));
                    else
                        throw new HttpTalvotixException((int)response.StatusCode, string.Format("Response Statuscode for {0}: {1}", url, response.StatusCode));
                }
                   
            }
            catch (OperationCanceledException ex)
            {                
                ex.Data.Add("request", method.ToString() + ": " + endpoint);
                throw;
            }
            catch (HttpTalvotixException hex)
            {
                hex.Data.Add("request", method.ToString() + ": " + endpoint);
                throw;
            }
            catch (InfoBolsaException ibex)
            {               
                // InfoBolsaException from the substring branch is tagged with the request line and
                // rethrown.
                ibex.Data.Add("request", method.ToString() + ": " + endpoint);
                throw;
            }
            catch (BackendException)
            {
                // Backend errors are rethrown as ManageBackendResponse built them, with no Data
                // entries.
                throw;
            }
            catch (Exception ex)
            {
                ex.Data.Add("request", method.ToString() + ": " + endpoint);
                throw;
            }
        }


        /// <summary>
        /// Worker that sends an optional body and returns nothing. It treats a reply as failed on a
        /// bad status or on a BackendResult error flag.
        /// </summary>
        private async Task CallWebApiAsync<TInput>(HttpRequestMessage requestMessage, TInput input, string endpoint, HttpMethodEnum method)
        {
            HttpClient client = GetCorrectHttpClientNew();
            HttpContent content = null;
            

            string url = string.Format("{0}{1}", ApiSettings.APIBaseUrl, endpoint);
            // A null input leaves content null, so a POST or PUT then has no body.
            if (input != null)
                content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");

            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                switch (method)
                {
                    case HttpMethodEnum.GET:
                        requestMessage.Method = HttpMethod.Get;
                        break;
                    case HttpMethodEnum.POST:
                        requestMessage.Content = content;
                        requestMessage.Method = HttpMethod.Post;
                        break;
                    case HttpMethodEnum.PUT:
                        requestMessage.Content = content;
                        requestMessage.Method = HttpMethod.Put;
                        break;
                    case HttpMethodEnum.DELETE:
                        requestMessage.Method = HttpMethod.Delete;
                        break;
                }

                requestMessage.RequestUri = new Uri(url);
                response = await client.SendAsync(requestMessage, ApiSettings.CancelTokenSource.Token);
                
                string responseText = await response.Content.ReadAsStringAsync();                
                // The reply is parsed as BackendResult only so that an error flag raises
                // BackendException; the parsed value is discarded.
                if (response.IsSuccessStatusCode || response.StatusCode == HttpStatusCode.NoContent || response.StatusCode == HttpStatusCode.NotModified)
                    ManageBackendResponse<BackendResult>(responseText);    
                else
                    throw new HttpTalvotixException((int)response.StatusCode, string.Format("Response Statuscode for {0}: {1}", url, response.StatusCode));
            }
            catch (OperationCanceledException ex)
            {                
                // Records the request line and the input serialized and passed through
                // RemoveSensibleData, then rethrows.
                ex.Data.Add("request", method.ToString() + ": " + endpoint);
                ex.Data.Add("content", HttpClientHelper.RemoveSensibleData(JsonConvert.SerializeObject(input)));
                throw ex;
            }
            catch (HttpTalvotixException hex)
            {                
                hex.Data.Add("request", method.ToString() + ": " + endpoint);
                hex.Data.Add("content", HttpClientHelper.RemoveSensibleData(JsonConvert.SerializeObject(input)));
                throw hex;
            }
            catch (BackendException)
            {                
                throw;
            }
            catch (Exception ex)
            {                
                ex.Data.Add("request", method.ToString() + ": " + endpoint);
                ex.Data.Add("content", HttpClientHelper.RemoveSensibleData(JsonConvert.SerializeObject(input)));
                throw ex;
            }
        }

        /// <summary>
        /// Stream-returning worker. Only a 2xx status is treated as success; 204 and 304 are not
        /// special-cased here.
        /// </summary>
        private async Task<System.IO.Stream> DownloadDocument(HttpRequestMessage requestMessage, string endpoint, HttpMethodEnum method, bool IsExternalWeb = false)
        {
            HttpContent content = null;
            HttpClient client = GetCorrectHttpClientNew();
            string url = string.Format("{0}{1}", ApiSettings.APIBaseUrl, endpoint);
            if (IsExternalWeb)
            {
                url = endpoint;
            }

            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                switch (method)
                {
                    case HttpMethodEnum.GET:
                        requestMessage.Method = HttpMethod.Get;
                        break;
                    case HttpMethodEnum.POST:
                        // content is null throughout this method, so POST and PUT downloads carry
                        // no body.
                        requestMessage.Content = content;
                        requestMessage.Method = HttpMethod.Post;
                        break;
                    case HttpMethodEnum.PUT:
                        requestMessage.Content = content;
                        requestMessage.Method = HttpMethod.Put;
                        break;
                    case HttpMethodEnum.DELETE:
                        requestMessage.Method = HttpMethod.Delete;
                        break;
                }

                requestMessage.RequestUri = new Uri(url);
                response = await client.SendAsync(requestMessage, ApiSettings.CancelTokenSource.Token);

                // The stream is read before the status check. On failure it is dropped and
                // HttpTalvotixException is thrown.
                var result = await response.Content.ReadAsStreamAsync();
                // On success the caller receives the stream and must dispose of it.
                if (response.IsSuccessStatusCode)
                    return result;
                throw new HttpTalvotixException((int)response.StatusCode, string.Format("Response Statuscode for {0}: {1}", url, response.StatusCode));
            }
            catch (OperationCanceledException ex)
            {               
                // Tags cancels and timeouts with the request line; downloads record no content
                // entry.
                ex.Data.Add("request", method.ToString() + ": " + endpoint);
                throw ex;
            }
            catch (HttpTalvotixException hex)
            {               
                hex.Data.Add("request", method.ToString() + ": " + endpoint);
                throw hex;
            }
            catch (BackendException)
            {                
                throw;
            }
            catch (Exception ex)
            {                
                ex.Data.Add("request", method.ToString() + ": " + endpoint);
                throw ex;
            }
        }

    }
}
