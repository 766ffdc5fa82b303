/*
 * Logs a user in against an identity server by scraping its login form and replaying it with
 * hand-managed cookies, and returns the issued tokens plus a cookie string. Login and
 * LoginConsulta follow the same three steps. Each fetches a login page, which is HTML for Login
 * and JSON for LoginConsulta, then posts credentials with the hidden fields found there and reads
 * a UserToken from the reply. MakeRequest sends each request with the current cookie list and
 * follows redirects recursively, merging Set-Cookie headers through AnadeCookies. Each step's
 * elapsed milliseconds go into a metrics dictionary that is returned inside the LoginResponse.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.Http.Connections.Client;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Refit;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System;
using HtmlAgilityPack;
using System.Text.Json;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Keeps no fields; every call builds its own cookie list and metrics dictionary, so calls do
    /// not share state through this class.
    /// </summary>
    public class LoginService : ILoginService
    {
        /// <summary>
        /// Returns the tokens and the joined cookies on success; on any exception it returns a
        /// LoginResponse carrying ErrorMessage and an empty cookie string instead of throwing.
        /// </summary>
        public async Task<(LoginResponse, string)> Login(LoginRequest request)
        {
            // Keys are added in step order, and each value is a duration in milliseconds formatted
            // as a string.
            var metrics = new Dictionary<string, string>();
            var start = DateTime.Now;
            var startAux = DateTime.Now;
            try
            {
                var clientAux = HttpClientHelper.GetIdentityLoginHttpClient(request.TimeoutMilliseconds);

                var client = clientAux.Item1;

                var ch = clientAux.Item2;

                // Cookies the handler already holds for the identity URL are marked expired so
                // this login starts without them; the session is instead tracked by hand in the
                // cookies list and sent as a header by MakeRequest.
                var cookiesAnteriores = ch.CookieContainer.GetCookies(new Uri(request.UrlIdentidad));
                foreach (System.Net.Cookie c in cookiesAnteriores)
                {
                    c.Expired = true;
                }

                var cookies = new List<string>();

                // Redirects are already followed here, so content is the body of the final page in
                // the chain.
                var response = await MakeRequest(client, new HttpRequestMessage(HttpMethod.Get, request.UrlSecure), cookies, metrics);

                var content = response.Content.ReadAsStringAsync().Result;

                // grab all the cookies
                foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IEnumerable<string>> h in response.Headers)
                {
                    // Only the final response's Set-Cookie headers are read here; cookies set on
                    // intermediate redirects were merged inside MakeRequest.
                    if (h.Key.Equals("Set-Cookie", StringComparison.OrdinalIgnoreCase))
                    {
                        AnadeCookies(cookies, h.Value);
                    }
                }

                metrics.Add("Paso 1. Abrir login.", (DateTime.Now - startAux).TotalMilliseconds.ToString());
                startAux = DateTime.Now;

                var htmlDom = new HtmlDocument();
                htmlDom.LoadHtml(content);

                // The value is read from raw HTML, so entity-escaped characters are put back by
                // hand before posting. Only "&amp;" and "&#x2B;" are restored; other entities go
                // through unchanged.
                var returnUrl = ExtractValue(htmlDom, "ReturnUrl");
                // ExtractValue returns null when the field is absent, so the null-conditional
                // keeps a missing field null and leaves it out of the post below.
                returnUrl = returnUrl?.Replace("&amp;", "&");

                var data = ExtractValue(htmlDom, "Data");
                data = data?.Replace("&#x2B;", "+");

                var token = ExtractValue(htmlDom, "__RequestVerificationToken");

                metrics.Add("Paso 2. LoadHtml.", (DateTime.Now - startAux).TotalMilliseconds.ToString());
                startAux = DateTime.Now;

                var paramList = new List<KeyValuePair<string, string>>
                    {
                        new KeyValuePair<string, string> ("Username", request.Usuario),
                        new KeyValuePair<string, string> ("Password", request.Password),
                        new KeyValuePair<string, string> ("button", "login")
                    };

                // A field the page did not contain is omitted from the post rather than sent
                // empty; a present field with no value attribute is sent as an empty string.
                if (returnUrl != null)
                {
                    paramList.Add(new KeyValuePair<string, string>("ReturnUrl", returnUrl));
                }
                if (data != null)
                {
                    paramList.Add(new KeyValuePair<string, string>("Data", data));
                }
                if (token != null)
                {
                    paramList.Add(new KeyValuePair<string, string>("__RequestVerificationToken", token));
                }

                var formContent = new FormUrlEncodedContent(paramList);

                // UrlIdentidad is concatenated directly, so it must end with a slash for the path
                // to be correct.
                var request2 = new HttpRequestMessage(HttpMethod.Post, request.UrlIdentidad + "account/login");

                request2.Content = formContent;

                var response2 = await MakeRequest(client, request2, cookies, metrics);

                // If the body is not a UserToken, a null result makes the property reads below
                // throw, and the catch turns that into an error response.
                var result = JsonConvert.DeserializeObject<UserToken>(response2.Content.ReadAsStringAsync().Result);

                // grab all the cookies
                foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IEnumerable<string>> h in response2.Headers)
                {
                    if (h.Key.Equals("Set-Cookie", StringComparison.OrdinalIgnoreCase))
                    {
                        AnadeCookies(cookies, h.Value);
                    }
                }

                metrics.Add("Paso 3. Completar datos usuario.", (DateTime.Now - startAux).TotalMilliseconds.ToString());

                metrics.Add("Tiempo total login.", (DateTime.Now - start).TotalMilliseconds.ToString());

                metrics.Add("Result", "Ok");

                var resultado = new LoginResponse
                {
                    AccessToken = result.AccessToken,
                    RefreshToken = result.RefreshToken,
                    ExpiresInSeconds = result.ExpiresIn,
                    Jwt = result.IdToken
                };
                resultado.Metrics = new LoginResponse.LoginMetrics { Properties = metrics };

                // Cookies are joined as name=value pairs separated by ";" without spaces, with
                // attributes such as path already stripped.
                var cookiesStr = string.Join(";", cookies);

                return (resultado, cookiesStr);
            }
            catch (Exception ex)
            {
                // The indexer is used so Result is set whether or not an earlier step already
                // wrote it.
                metrics["Result"] = "Error";
                metrics.Add("ErrorMessage", ex.Message);
                var resultado = new LoginResponse
                {
                    ErrorMessage = ex.Message,
                    Metrics = new LoginResponse.LoginMetrics { Properties = metrics }
                };
                return (resultado, "");
            }
        }

        /// <summary>
        /// Merges Set-Cookie values into the list by name and returns that same list, which callers
        /// ignore. Example: with ["a=1","b=2"] and new value "a=3; path=/", "a=1" is removed and
        /// "a=3" appended, giving ["b=2","a=3"].
        /// </summary>
        private static IEnumerable<string> AnadeCookies(List<string> cookies, IEnumerable<string> newcookies)
        {
            foreach (var c in newcookies)
            {

                // Only the first entry with the same name is removed; a value with no "=" removes
                // nothing but is still added below.
                var keyPos = c.IndexOf("=");
                if (keyPos >= 0)
                {
                    var keyCookie = c.Substring(0, keyPos);
                    var found = cookies.Where(strcookie => strcookie.StartsWith(keyCookie + "=")).FirstOrDefault();
                    if (found != null && !string.IsNullOrEmpty(found))
                    {
                        cookies.Remove(found);
                    }
                }

                var newcookie = c;
                // Everything from the first ";" on is dropped, so attributes like path or HttpOnly
                // never reach the Cookie header.
                var endPos = c.IndexOf(";");
                if (endPos >= 0)
                {
                    newcookie = c.Substring(0, endPos);
                }

                cookies.Add(newcookie);

            }

            return cookies;
        }

        /// <summary>
        /// Sends one request and, when doRedirects is true, follows 3xx responses with a GET to
        /// their Location by recursing with the default doRedirects value. It returns the final
        /// response of the chain while sharing the same cookie list and metrics throughout.
        /// </summary>
        private async Task<HttpResponseMessage> MakeRequest(HttpClient client, HttpRequestMessage reqMessage, List<string> cookies, Dictionary<string,string> metrics, bool doRedirects = true)
        {
            reqMessage.Headers.TryAddWithoutValidation("Connection", "keep-alive");
            reqMessage.Headers.TryAddWithoutValidation("User-Agent",
                "Mozilla/5.0 (Windows NT 6.2; WOW64; rv:19.0) Gecko/20100101 Firefox/19.0");
            // Any existing Cookie header is cleared so the header sent always reflects the current
            // cookie list; with an empty list no Cookie header is sent.
            if (reqMessage.Headers.Contains("Cookie"))
            {
                reqMessage.Headers.Remove("Cookie");
            }
            if (cookies != null && cookies.Any())
            {
                reqMessage.Headers.Add("Cookie", string.Join(";", cookies));
            }
            var response = await client.SendAsync(reqMessage);

            var n = (int)response.StatusCode;
            if (n >= 300 && n <= 399 && doRedirects)
            {
                var u = response.Headers.Location;
                // A relative Location is resolved by prefixing the current request's scheme, host
                // and port.
                if (!u.IsAbsoluteUri)
                {
                    u = new Uri(reqMessage.RequestUri.GetLeftPart(UriPartial.Authority) + u);
                }
                if (u.AbsoluteUri.StartsWith("file://"))
                {
                    var hostUrl = reqMessage.RequestUri.GetLeftPart(UriPartial.Authority);
                    var afterRewrite = hostUrl + u.AbsolutePath
                                                    .Replace("file://", "")
                                                    .Replace("%3F", "?")
                                                    .Replace("%25", "%");

                    u = new Uri(afterRewrite);
                }

                IEnumerable<string> cookiezs;
                // Cookies from the redirect response are merged before following it, so the next
                // hop already sends them.
                if (response.Headers.TryGetValues("Set-Cookie", out cookiezs))
                {
                    AnadeCookies(cookies, cookiezs);
                }

                var newMessage = new HttpRequestMessage(HttpMethod.Get, u);
                var response2 = await MakeRequest(client, newMessage, cookies, metrics);
                // Within this 3xx branch, this records an entry for every redirect status other
                // than 302; TryAdd keeps only the first such entry per call chain.
                if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.Found)
                {
                    TryAdd(metrics, "Redirect Error", $"{(int)response.StatusCode} {GetUriWithoutQuery(reqMessage.RequestUri)} -> {GetUriWithoutQuery(response.RequestMessage.RequestUri)}");
                }
                response = response2;
            }

            return response;
        }

        /// <summary>
        /// Adds the key only when it is absent and swallows any exception, so the first value for a
        /// key wins and the call never throws.
        /// </summary>
        private Dictionary<string,string> TryAdd(Dictionary<string, string> dic, string key, string value)
        {
            try
            {
                if (!dic.ContainsKey(key))
                {
                    dic.Add(key, value);
                }
            }
            catch
            {

            }

            return dic;
        }

        /// <summary>
        /// Looks the field up first by id, then by the name attribute of an input directly under a
        /// form. Returns the value attribute, "" when the element has no value attribute, and null
        /// when no element matches; callers use null to omit the field.
        /// </summary>
        private static string ExtractValue(HtmlDocument htmlDom, string theId)
        {
            var element = htmlDom.GetElementbyId(theId);
            if (element == null)
            {
                var nodes = htmlDom.DocumentNode.SelectNodes("//form/input")
                    ?.Where(input => input.Attributes["name"] != null &&
                                    theId.Equals(input.Attributes["name"].Value));
                if (nodes != null)
                {
                    element = nodes.FirstOrDefault();
                }
            }

            if (element != null)
            {
                var value = element.Attributes["value"];
                if (value != null)
                {
                    return value.Value;
                }
                return "";
            }
            return null;
        }

        /// <summary>
        /// Matches by id only, with no form/input name fallback, and returns null when nothing
        /// matches.
        /// </summary>
        private static string ExtractInnerText(HtmlDocument htmlDom, string theId)
        {
            var element = htmlDom.GetElementbyId(theId);
            if (element != null)
            {
                return element.InnerText;
            }
            return null;
        }

        /// <summary>
        /// Uses the same id-then-name lookup as ExtractValue but only reports whether an element
        /// was found.
        /// </summary>
        private static bool ExistsField(HtmlDocument htmlDom, string theId)
        {
            var element = htmlDom.GetElementbyId(theId);
            if (element == null)
            {
                var nodes = htmlDom.DocumentNode.SelectNodes("//form/input")
                    ?.Where(input => input.Attributes["name"] != null &&
                                    theId.Equals(input.Attributes["name"].Value));
                if (nodes != null)
                {
                    element = nodes.FirstOrDefault();
                }
            }
            return element != null ? true : false;
        }

        /// <summary>
        /// Only the path is kept, so scheme, host and query string never enter the metrics.
        /// </summary>
        private static string GetUriWithoutQuery(Uri uri)
        {
            return uri.AbsolutePath;
        }

        /// <summary>
        /// Shape of the JSON login page that LoginConsulta deserializes with Newtonsoft; only
        /// ReturnUrl, Data, AntiforgeryToken and Token are read from it.
        /// </summary>
        private class LoginConsultasJsonResponse
        {
            public bool AllowRememberLogin { get; set; }
            public bool EnableForgottenPassword { get; set; }
            public bool EnableC6PNMigration { get; set; }
            public string Token { get; set; }
            public object Username { get; set; }
            public object Password { get; set; }
            public bool RememberLogin { get; set; }
            public string ReturnUrl { get; set; }
            public string Guid { get; set; }
            public string Data { get; set; }
            public string AntiforgeryToken { get; set; }
        }

        /// <summary>
        /// Body of a 403 reply to the JSON login page; only Message is used.
        /// </summary>
        private class LoginForbiddenResponse
        {
            public string Message { get; set; }
        }

        /// <summary>
        /// Realiza login contra Identidad para acceso exclusivo a consultas/recibos.
        /// </summary>
        public async Task<(LoginResponse, string)> LoginConsulta(string user, string password)
        {
            // Unlike Login, the timeout and URLs come from HttpClientHelper and ApiSettings rather
            // than from a request object, and the login page is a JSON endpoint on the API rather
            // than an HTML form.
            var metrics = new Dictionary<string, string>();
            double _timeout = HttpClientHelper.DEFAULT_TIMEOUT.TotalMilliseconds;
            var urlIdentidad = ApiSettings.JaltatixIdentidadBaseUrl;
            var url = ApiSettings.JaltatixAPIBaseUrl + "identidad/gettokensonlyread";
            
            var start = DateTime.Now;
            var startAux = DateTime.Now;
            try
            {
                var clientAux = HttpClientHelper.GetIdentityLoginHttpClient(_timeout);
                var client = clientAux.Item1;
                var ch = clientAux.Item2;
                var cookiesAnteriores = ch.CookieContainer.GetCookies(new Uri(urlIdentidad));
                foreach (System.Net.Cookie c in cookiesAnteriores)
                {
                    c.Expired = true;
                }

                var cookies = new List<string>();

                var response = await MakeRequest(client, new HttpRequestMessage(HttpMethod.Get, url), cookies, metrics);

                // A 403 on the first request is raised as a JaltatixBackendException carrying the
                // server's Message, or a fixed text when that is missing or blank.
                if (response.StatusCode == HttpStatusCode.Forbidden)
                {
                    var bodyForbidden = await response.Content.ReadAsStringAsync();
                    var errorResponse = JsonConvert.DeserializeObject<LoginForbiddenResponse>(bodyForbidden);
                    throw new JaltatixBackendException(new ApiGatewayErrorInfo
                    {
                        FriendlyMessage = string.IsNullOrWhiteSpace(errorResponse?.Message) ? "Acceso sólo consultas está deshabilitado" : errorResponse.Message
                    });
                }

                var content = await response.Content.ReadAsStringAsync();

                // grab all the cookies
                foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IEnumerable<string>> h in response.Headers)
                {
                    if (h.Key.Equals("Set-Cookie", StringComparison.OrdinalIgnoreCase))
                    {
                        AnadeCookies(cookies, h.Value);
                    }
                }

                metrics.Add("Paso 1. Abrir login.", (DateTime.Now - startAux).TotalMilliseconds.ToString());
                startAux = DateTime.Now;
                
                // If the body does not deserialize, data is null and building paramList throws,
                // which the generic catch reports as an error response.
                var data = JsonConvert.DeserializeObject<LoginConsultasJsonResponse>(content);
                

                // The metric keys match Login's, so both methods report the same step names.
                metrics.Add("Paso 2. LoadHtml.", (DateTime.Now - startAux).TotalMilliseconds.ToString());
                startAux = DateTime.Now;

                // All seven fields are always included here, unlike Login, which adds only the
                // fields it found on the page.
                var paramList = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string> ("Username", user),
                    new KeyValuePair<string, string> ("Password", password),
                    new KeyValuePair<string, string> ("button", "login"),
                    new KeyValuePair<string, string> ("ReturnUrl", data.ReturnUrl),
                    new KeyValuePair<string, string> ("Data", data.Data),
                    new KeyValuePair<string, string> ("__RequestVerificationToken", data.AntiforgeryToken),
                    new KeyValuePair<string, string> ("token", data.Token),
                };

                var formContent = new FormUrlEncodedContent(paramList);

                // urlIdentidad is concatenated directly, so the configured base URL must end with
                // a slash.
                var request2 = new HttpRequestMessage(HttpMethod.Post, urlIdentidad + "consultas/Loginconsultas");

                request2.Content = formContent;

                var response2 = await MakeRequest(client, request2, cookies, metrics);

                var bodyString = await response2.Content.ReadAsStringAsync();
                // A bare JSON string body is an error message from the server rather than a token
                // object, and it is reported as an JaltatixBackendException.
                using (var doc = JsonDocument.Parse(bodyString))
                {
                    if (doc.RootElement.ValueKind == JsonValueKind.String)
                        throw new JaltatixBackendException(new ApiGatewayErrorInfo
                        {
                            FriendlyMessage = doc.RootElement.GetString()
                        });
                }
                // A body that is not valid JSON already made JsonDocument.Parse throw, which the
                // generic catch reports as an error response.
                var result = JsonConvert.DeserializeObject<UserToken>(bodyString);

                // grab all the cookies
                foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IEnumerable<string>> h in response2.Headers)
                {
                    if (h.Key.Equals("Set-Cookie", StringComparison.OrdinalIgnoreCase))
                    {
                        AnadeCookies(cookies, h.Value);
                    }
                }

                metrics.Add("Paso 3. Completar datos usuario.", (DateTime.Now - startAux).TotalMilliseconds.ToString());

                metrics.Add("Tiempo total login.", (DateTime.Now - start).TotalMilliseconds.ToString());

                metrics.Add("Result", "Ok");

                var resultado = new LoginResponse
                {
                    AccessToken = result.AccessToken,
                    RefreshToken = result.RefreshToken,
                    ExpiresInSeconds = result.ExpiresIn,
                    Jwt = result.IdToken
                };
                resultado.Metrics = new LoginResponse.LoginMetrics { Properties = metrics };

                var cookiesStr = string.Join(";", cookies);

                return (resultado, cookiesStr);
            }
            catch (JaltatixBackendException)
            {
                // Backend errors, the 403 and the JSON-string message, propagate to the caller
                // instead of being turned into a LoginResponse with ErrorMessage; Login has no
                // such branch.
                throw;
            }
            catch (Exception ex)
            {
                // Every other failure is reported in the returned response together with the
                // metrics gathered so far, and the cookie string is empty.
                metrics["Result"] = "Error";
                metrics.Add("ErrorMessage", ex.Message);
                var resultado = new LoginResponse
                {
                    ErrorMessage = ex.Message,
                    Metrics = new LoginResponse.LoginMetrics { Properties = metrics }
                };
                return (resultado, "");
            }
        }
    }
}
