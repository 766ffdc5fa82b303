/*
 * Builds the HTTP headers and the shared HttpClient instances that service calls use.
 * HeaderJaltatix and HeaderSecurity copy session values out of a Usuario, and HeaderModel carries
 * per-request values. The HttpClientHelper Add*Headers methods write these onto a request's
 * HttpRequestHeaders, fill in defaults and throw when a required token is missing. The
 * Get*HttpClient methods create one HttpClient per cache key (a prefix plus the base URI) under a
 * lock and keep it in a static dictionary for reuse, and the Create*Client methods wrap those
 * clients in Refit interfaces. RemoveSensibleData masks the values of listed keys in JSON-like
 * text.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Web;
using TorteZa.Core.Models;
using ModernHttpClient;
using Refit;

namespace TorteZa.Core.Services
{
    public partial class BaseServiceDemo
    {
        public BaseServiceDemo()
        {
        }

    }

    /// <summary>
    /// Snapshot of the session values that AddJaltatixHeaders sends; it is filled once from a
    /// Usuario and does not follow later changes to that Usuario.
    /// </summary>
    public class HeaderJaltatix
    {
        /// <summary>
        /// A null info leaves every property at its default: null strings, EsNegocio false and
        /// TitularidadOrden 0.
        /// </summary>
        public HeaderJaltatix(Usuario info)
        {
            if (info != null)
            {
                CodigoUsuario = info.CodigoUsuario;
                NICI = info.NICI.ToString();
                NIP = info.NIP;
                Contrato = info.ContratoEnCurso;
                TokenIdentity = info.TokenIdentity;
                // True only for the Negocio and PersonaYNegocio login types; any other TipoDeLogin
                // gives false.
                EsNegocio = info.TipoUsuario == global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.Negocio 
                    || info.TipoUsuario == global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.PersonaYNegocio;
                // Looks for the contract whose Valor equals the current contract; a null Contratos
                // list or no match keeps Contrato as ContratoEnCurso and TitularidadOrden at 0.
                var contrato = info.Contratos?.FirstOrDefault(x => x.Valor == info.ContratoEnCurso);
                if (contrato != null)
                {
                    // When a matching contract exists, its Codigo replaces the raw ContratoEnCurso
                    // value set just above.
                    Contrato = contrato.Codigo;
                    // The order is what is left of Valor after removing Codigo, e.g. Valor "ABC01"
                    // with Codigo "ABC" leaves "01", which parses to 1; a non-numeric remainder
                    // makes int.Parse throw FormatException.
                    TitularidadOrden = int.Parse(contrato.Valor.Replace(contrato.Codigo, ""));
                }
                SessionToken = info.SessionToken;
                // Null when the user has no PfmInfo, which makes AddJaltatixHeaders skip the
                // tokenpfm header.
                TokenPfm = info.PfmInfo?.AccessToken;
                TokenCyvelin = info.TokenCyvelin;
            }
        }

        /// <summary>
        /// Declaraciones getter/setter
        /// </summary>

        public string CodigoUsuario { get; set; }
        public string NICI { get; set; }
        public string NIP { get; set; }
        public string Contrato { get; set; }
        public string TokenIdentity { get; set; }
        public string SessionToken { get; set; }
        public bool EsNegocio { get; set; }
        public int TitularidadOrden { get; set; }
        public string TokenPfm { get; set; }
        public string TokenCyvelin { get; set; }
    }

    /// <summary>
    /// Per-request values for AddHeaders; AppID, Canal, Entidad and Idioma may be left null and get
    /// defaults there, while Dispositivo and IdDispositivo are sent only when set.
    /// </summary>
    public class HeaderModel
    {
        public string Entidad { get; set; }
        public string Canal { get; set; }
        public string Dispositivo { get; set; }
        public string Idioma { get; set; }
        public string AppID { get; set; }
        public string Usuario { get; set; }
        public string Version { get; set; }
        public bool AccesoTarjeta { get; set; }
        public string IdDispositivo { get; set; }
    }

    /// <summary>
    /// All clients it hands out are cached in static dictionaries for the life of the process and
    /// are never removed or disposed here.
    /// </summary>
    public static class HttpClientHelper
    {
        /// <summary>
        /// Three minutes; used by every cached client and as the fallback when
        /// GetIdentityLoginHttpClient gets a timeout of 0.
        /// </summary>
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromMinutes(3);
        /// <summary>
        /// Holds clients from every cache-key family (plain_, onboarding_, plaincustomhandler_,
        /// etc.), all guarded by _getHttpClientLock.
        /// </summary>
        private static Dictionary<string, HttpClient> _httpClients = new Dictionary<string, HttpClient>();
        /// <summary>
        /// Kept apart from _httpClients because callers of GetIdentityLoginHttpClient also need the
        /// handler back; guarded by _getHttpWithHandlerClientLock.
        /// </summary>
        private static Dictionary<string, Tuple<HttpClient, HttpClientHandler>> _httpClientsWithHandler =
            new Dictionary<string, Tuple<HttpClient, HttpClientHandler>>();

        private static object _getHttpClientLock = new object();
        private static object _getHttpWithHandlerClientLock = new object();

        /// <summary>
        /// Adds the common headers to the given collection and returns that same collection, so
        /// calls can be chained; calling it twice on one request adds each header twice.
        /// </summary>
        public static HttpRequestHeaders AddHeaders(HttpRequestHeaders requestHeaders, HeaderModel headers)
        {
            // AppID, Canal, Entidad and Idioma fall back to fixed defaults when null; an empty
            // string is not null and is sent as is.
            requestHeaders.Add("AppID", headers.AppID ?? "TorteZaV2");
            requestHeaders.Add("Canal", headers.Canal ?? "MOV");

            if (!String.IsNullOrEmpty(headers.Dispositivo))
            {
                requestHeaders.Add("Dispositivo", headers.Dispositivo);
            }

            if (!String.IsNullOrEmpty(headers.IdDispositivo))
            {
                requestHeaders.Add("IdDispositivo", headers.IdDispositivo);
            }

            requestHeaders.Add("Entidad", headers.Entidad ?? "2085");
            requestHeaders.Add("Idioma", headers.Idioma ?? "es");
            // Version has no default and is added even when null.
            requestHeaders.Add("version", headers.Version);
            
            // Sends the name of the current EntornosBackend value from ApiSettings rather than its
            // number.
            requestHeaders.Add("PlayBackMode", Enum.GetName(typeof(EntornosBackend), ApiSettings.PlayBackMode));
            
            Guid guid = Guid.NewGuid();
            // Joins the session id with the first eight hex digits of a new GUID, e.g. session
            // "abc" gives something like "abc-1f2e3d4c", so each request gets a distinct id tied
            // to its session.
            requestHeaders.Add("correlationid", $"{ApiSettings.SessionId}-{guid.ToString().Substring(0, 8)}");
            //Tarjetas
            requestHeaders.Add("AccesoTarjeta", headers.AccesoTarjeta.ToString());
            return requestHeaders;
        }

        /// <summary>
        /// Adds the ticket-based security headers; Ticket is required, while contrato, tokenpfm and
        /// TokenIdentity are added only when non-empty.
        /// </summary>
        public static HttpRequestHeaders AddSecurityHeaders(HttpRequestHeaders requestHeaders, HeaderSecurity headerSecurity)
        {
            // Fails before any header is added, so a rejected call leaves the collection
            // untouched.
            if (string.IsNullOrEmpty(headerSecurity.Ticket))
            {
                throw new TokenPMVacioException(new Exception("Token de PM está vacío"), "");
            }

            requestHeaders.Add("Ticket", headerSecurity.Ticket);
            requestHeaders.Add("Usuario", headerSecurity.UserCode);
            requestHeaders.Add("nip", headerSecurity.NIP);
            requestHeaders.Add("NICI", headerSecurity.NICI);
            if (!String.IsNullOrEmpty(headerSecurity.Contrato))
            {
                requestHeaders.Add("contrato", headerSecurity.Contrato);
            }

            if (!String.IsNullOrEmpty(headerSecurity.TokenPFM))
            {
                requestHeaders.Add("tokenpfm", headerSecurity.TokenPFM);
            }

            if (!String.IsNullOrEmpty(headerSecurity.TokenIdentity))
            {
                requestHeaders.Add("TokenIdentity", headerSecurity.TokenIdentity);
            }
            return requestHeaders;
        }

        /// <summary>
        /// With anonymousCall false, a TokenIdentity or a SessionToken must exist; with true, no
        /// Authorization header is set and only the user headers below are added.
        /// </summary>
        public static HttpRequestHeaders AddJaltatixHeaders(HttpRequestHeaders requestHeaders, HeaderJaltatix headerInfo,
            bool anonymousCall)
        {
            if (!anonymousCall)
            {
                // Añadir TokenIdentity como header Authorization
                if (string.IsNullOrEmpty(headerInfo.TokenIdentity) && string.IsNullOrEmpty(headerInfo.SessionToken))
                    throw new JaltatixBackendException(new ApiGatewayErrorInfo()
                    {
                        FriendlyMessage =
                            "La sesión ha expirado. Comprueba que no has iniciado sesión en otro dispositivo e inténtalo de nuevo",
                        Message =
                            "La sesión ha expirado. Comprueba que no has iniciado sesión en otro dispositivo e inténtalo de nuevo"
                    });
                
                // The Bearer value is TokenIdentity even when only SessionToken passed the check
                // above.
                requestHeaders.Authorization =
                    new AuthenticationHeaderValue("Bearer", headerInfo.TokenIdentity);
                if (!string.IsNullOrEmpty(headerInfo.SessionToken))
                {
                    // The session token travels in its own header next to the Bearer token, only
                    // when present.
                    requestHeaders.Add("x-talvotix-st", headerInfo.SessionToken);
                }
            }

            // Añadir los demás: CodigoUsuario, Contrato, NICI, EsNegocio, OrdenTitularidad NIP
            requestHeaders.Add("CodigoUsuario", headerInfo.CodigoUsuario);
            // These are added on anonymous calls too, so they come from a HeaderJaltatix even
            // without a logged-in token.
            requestHeaders.Add("NICI", headerInfo.NICI);
            requestHeaders.Add("EsNegocio", headerInfo.EsNegocio.ToString());
            // TitularidadOrden is 0 when no matching contract was found in the constructor.
            requestHeaders.Add("OrdenTitularidad", headerInfo.TitularidadOrden.ToString());
            requestHeaders.Add("nip", headerInfo.NIP);
            if (!String.IsNullOrEmpty(headerInfo.Contrato))
            {
                requestHeaders.Add("Contrato", headerInfo.Contrato);
            }

            if (!String.IsNullOrEmpty(headerInfo.TokenPfm))
            {
                requestHeaders.Add("tokenpfm", headerInfo.TokenPfm);
            }

            if (!String.IsNullOrEmpty(headerInfo.TokenCyvelin))
            {
                requestHeaders.Add("tokenCyvelin", headerInfo.TokenCyvelin);
            }

            return requestHeaders;
        }

        /// <summary>
        /// Masks the first value of each sensitive key, e.g. {"pin":"1234","x":"y"} becomes
        /// {"pin":"****","x":"y"}: the text is split at "\"pin\":\"", then the rest at "\",", and
        /// the part between is replaced by as many asterisks as it has characters.
        /// </summary>
        public static string RemoveSensibleData(this string sensibleString,
            string[] sensibleKeys = null,
            string sensibleKeyPrefix = "\"",
            string sensibleKeySufix = "\"",
            string sensibleKeySeparator = ":",
            string sensibleValuePrefix = "\"",
            string sensibleValueSufix = "\"",
            string sensibleValueSeparator = ","
        )
        {
            // Por defecto, quitamos datos sensibles
            if (sensibleKeys == null)
            {
                // Cualquier valor que siga a una key o enmascarado (busqueda literal, si la key esta compuesta por varias palabras no aplica enmascaramiento) sera enmascarado en el log
                sensibleKeys = new[]
                {
                    // Sesión
                    "clave",
                    "pin",
                    "firma",
                    "password",
                    "nuevaclavefirma",
                    "nuevapassword",
                    "clavefirma",
                    "pincoordenadas",
                    "clavesms",
                    "sms",
                    "firmaactual",
                    "firmanueva",
                    "nici",
                    "numerotelefono",
                    "telefono",
                    "movil"
                };
            }

            // Only an explicitly passed empty array reaches this, since null was replaced by the
            // default list; the input then comes back unchanged.
            if (sensibleKeys == null || sensibleKeys.Length == 0) return sensibleString;

            string maskedString = sensibleString;

            foreach (var sensibleKey in sensibleKeys)
            {
                // The key is wrapped with its prefix, suffix, separator and value prefix, so
                // "clave" matches "\"clave\":\"" but not "\"clavefirma\":\"".
                var sensibleKeyString = $"{sensibleKeyPrefix}{sensibleKey.ToLower()}{sensibleKeySufix}{sensibleKeySeparator}{sensibleValuePrefix}";

                // Matching runs on a lowercased copy with a limit of 2, so it ignores case and
                // only the first occurrence of each key is masked; the rebuilt string comes from
                // that copy, so once a key matches the result is lowercase.
                var valueArray = maskedString.ToLower().Split(new string[] { sensibleKeyString }, 2, StringSplitOptions.None);
                if (valueArray.Length == 2)
                {
                    var sensibleValueEqualityString = sensibleValueSufix + sensibleValueSeparator;
                    // The value ends at the next quote-plus-comma; if none follows, as with the
                    // last member of an object, the key is left unmasked.
                    var lastValueArray = valueArray[1].Split(new string[] { sensibleValueEqualityString }, 2, StringSplitOptions.None);
                    if (lastValueArray.Length == 2)
                    {
                        // Keeps the value length visible through the count of asterisks while
                        // hiding its characters; later keys are searched in this already masked
                        // string.
                        maskedString = $"{valueArray[0]}{sensibleKeyString}{(new String('*', lastValueArray[0].Length))}{sensibleValueEqualityString}{lastValueArray[1]}";
                    }
                }
            }

            return maskedString;
        }

        /// <summary>
        /// Refit builds the typed client over the cached client for JaltatixAPIBaseUrl; only the
        /// first call's handler is wired into that cached client.
        /// </summary>
        public static T CreateClient<T>(IJaltatixSessionHandler handler) =>
            RestService.For<T>(GetHttpClient(ApiSettings.JaltatixAPIBaseUrl, handler));
        
        /// <summary>
        /// Same base URL as CreateClient but a separate cache key, so onboarding calls get their
        /// own client and handler chain.
        /// </summary>
        public static T CreateOnboardingClient<T>(IJaltatixSessionHandler handler) =>
            RestService.For<T>(GetOnboardingHttpClient(ApiSettings.JaltatixAPIBaseUrl, handler));
        
        public static T CreateIdentidadClient<T>(IJaltatixSessionHandler handler) =>
            RestService.For<T>(GetIdentidadHttpClient(ApiSettings.JaltatixIdentidadBaseUrl, handler));
        
        /// <summary>
        /// Returns the shared plain client, which has no BaseAddress, so requests sent through it
        /// need absolute URIs.
        /// </summary>
        public static HttpClient GetHttpClient(string url)
        {
            return GetPlainHttpClient(url);
        }
        
        public static HttpClient GetApiVHttpClient()
        {
            return GetPlainHttpClient(ApiSettings.APIBaseUrl);
        }
        
        /// <summary>
        /// Uses the NativeMessageHandler-based client, cached apart from the plain one for the same
        /// URL.
        /// </summary>
        public static HttpClient GetApiVHttpClientFrameworkHandler()
        {
            return GetPlainHttpClientFrameworkHandler(ApiSettings.APIBaseUrl);
        }


        public static HttpClient GetApiVHttpClientCustomHandler(HttpClientHandler handler)
        {
            return GetPlainHttpClientCustomHandler(ApiSettings.APIBaseUrl, handler);
        }
        
        /// <summary>
        /// A new handler with redirects off is built on each call, but once the client for this URL
        /// is cached, later handlers are not used.
        /// </summary>
        public static HttpClient GetIdentityHttpClient()
        {
            HttpClientHandler handler = new HttpClientHandler();
            handler.AllowAutoRedirect = false;
            return GetPlainHttpClientCustomHandler(ApiSettings.JaltatixIdentidadBaseUrl, handler);
        }

        /// <summary>
        /// Returns the handler too so the caller can read the cookies the identity server sets;
        /// since the pair is cached, the container and timeout from the first call stay in use on
        /// later calls.
        /// </summary>
        public static (HttpClient, HttpClientHandler) GetIdentityLoginHttpClient(double timeoutMilliseconds)
        {
            var cookies = new CookieContainer();

            HttpClientHandler handler = new HttpClientHandler
            {
                AllowAutoRedirect = false,
                UseCookies = true,
                CookieContainer = cookies,
            };
            var (httpClient, httpClientHandler) = GetPlainHttpClientAndCustomHandler(
                ApiSettings.JaltatixIdentidadBaseUrl, 
                handler, 
                timeoutMilliseconds);
            return (httpClient, httpClientHandler);
        }
        
        /// <summary>
        /// Creates the client once per base URI, wrapping the session handler's native client in a
        /// JaltatixHandler; later calls with any handler return the cached one.
        /// </summary>
        private static HttpClient GetHttpClient(string baseUri, IJaltatixSessionHandler handler)
        {
            var key = baseUri;

            // The lookup and the insert happen under one lock, so two threads asking for the same
            // key cannot both create and add a client, which would make Dictionary.Add throw.
            lock (_getHttpClientLock)
            {
                if (_httpClients.TryGetValue(key, out
                        HttpClient client))
                {
                    return client;
                }

                //Ajustar en el servicepoint las opciones de TTL y refresco de DNS para evitar cambios de Ip del backend que dejan ips obsoletas en la conexión compartida entre clientes.
                //  https://learn.microsoft.com/en-us/dotnet/framework/network-programming/connection-management-and-troubleshooting
                ServicePoint servicePoint = ServicePointManager.FindServicePoint(new Uri(baseUri));
                // Both values are 60000 ms; DnsRefreshTimeout is process-wide, so each new client
                // resets it for every connection.
                servicePoint.ConnectionLeaseTimeout = (int)TimeSpan.FromSeconds(60).TotalMilliseconds;
                ServicePointManager.DnsRefreshTimeout = (int)TimeSpan.FromSeconds(60).TotalMilliseconds;

                client = new HttpClient(
                        new Base.JaltatixHandler(handler.GetModernHttpService().GetNativeClient())
                        {
                            Handler = handler
                        })
                    { BaseAddress = new Uri(baseUri) };
                client.Timeout = DEFAULT_TIMEOUT;
                _httpClients.Add(key, client);

                return client;
            }
        }
        
        /// <summary>
        /// The "onboarding_" prefix keeps this client apart from the one GetHttpClient makes for
        /// the same base URI.
        /// </summary>
        private static HttpClient GetOnboardingHttpClient(string baseUri, IJaltatixSessionHandler handler)
        {
            var key = "onboarding_" + baseUri;

            lock (_getHttpClientLock)
            {
                if (_httpClients.TryGetValue(key, out
                        HttpClient client))
                {
                    return client;
                }

                //Ajustar en el servicepoint las opciones de TTL y refresco de DNS para evitar cambios de Ip del backend que dejan ips obsoletas en la conexión compartida entre clientes.
                //  https://learn.microsoft.com/en-us/dotnet/framework/network-programming/connection-management-and-troubleshooting
                ServicePoint servicePoint = ServicePointManager.FindServicePoint(new Uri(baseUri));
                servicePoint.ConnectionLeaseTimeout = (int)TimeSpan.FromSeconds(60).TotalMilliseconds;
                ServicePointManager.DnsRefreshTimeout = (int)TimeSpan.FromSeconds(60).TotalMilliseconds;

                // Same setup as GetHttpClient except that the native client is wrapped in an
                // OnboardingJaltatixHandler.
                client = new HttpClient(
                        new Base.OnboardingJaltatixHandler(handler.GetModernHttpService().GetNativeClient())
                        {
                            Handler = handler
                        })
                    { BaseAddress = new Uri(baseUri) };
                client.Timeout = DEFAULT_TIMEOUT;
                _httpClients.Add(key, client);

                return client;
            }
        }

        /// <summary>
        /// The cache key is the bare base URI, the same form GetHttpClient uses, so the client
        /// stored first under a given URI is the one returned for it.
        /// </summary>
        private static HttpClient GetIdentidadHttpClient(string baseUri, IJaltatixSessionHandler handler)
        {
            var key = baseUri;

            lock (_getHttpClientLock)
            {
                if (_httpClients.TryGetValue(key, out
                        HttpClient client))
                {
                    return client;
                }

                //Ajustar en el servicepoint las opciones de TTL y refresco de DNS para evitar cambios de Ip del backend que dejan ips obsoletas en la conexión compartida entre clientes.
                //  https://learn.microsoft.com/en-us/dotnet/framework/network-programming/connection-management-and-troubleshooting
                ServicePoint servicePoint = ServicePointManager.FindServicePoint(new Uri(baseUri));
                servicePoint.ConnectionLeaseTimeout = (int)TimeSpan.FromSeconds(60).TotalMilliseconds;
                ServicePointManager.DnsRefreshTimeout = (int)TimeSpan.FromSeconds(60).TotalMilliseconds;

                client = new HttpClient(
                        new Base.IdentidadHandler(handler.GetModernHttpService().GetNativeClient())
                        {
                            Handler = handler
                        })
                    { BaseAddress = new Uri(baseUri) };
                client.Timeout = DEFAULT_TIMEOUT;
                _httpClients.Add(key, client);

                return client;
            }
        }

        /// <summary>
        /// The base URI is only used for the cache key and the ServicePoint settings; the client
        /// gets no BaseAddress and no custom handler.
        /// </summary>
        private static HttpClient GetPlainHttpClient(string baseUri)
        {
            var key = "plain_" + baseUri;

            lock (_getHttpClientLock)
            {
                if (_httpClients.TryGetValue(key, out
                        HttpClient client))
                {
                    return client;
                }

                //Ajustar en el servicepoint las opciones de TTL y refresco de DNS para evitar cambios de Ip del backend que dejan ips obsoletas en la conexión compartida entre clientes.
                //  https://learn.microsoft.com/en-us/dotnet/framework/network-programming/connection-management-and-troubleshooting
                ServicePoint servicePoint = ServicePointManager.FindServicePoint(new Uri(baseUri));
                servicePoint.ConnectionLeaseTimeout = (int)TimeSpan.FromSeconds(60).TotalMilliseconds;
                ServicePointManager.DnsRefreshTimeout = (int)TimeSpan.FromSeconds(60).TotalMilliseconds;

                client = new HttpClient();

                client.Timeout = DEFAULT_TIMEOUT;
                _httpClients.Add(key, client);

                return client;
            }
        }
        
        private static HttpClient GetPlainHttpClientFrameworkHandler(string baseUri)
        {
            var key = "plainframeworkhandler_" + baseUri;

            lock (_getHttpClientLock)
            {
                if (_httpClients.TryGetValue(key, out
                        HttpClient client))
                {
                    return client;
                }

                //Ajustar en el servicepoint las opciones de TTL y refresco de DNS para evitar cambios de Ip del backend que dejan ips obsoletas en la conexión compartida entre clientes.
                //  https://learn.microsoft.com/en-us/dotnet/framework/network-programming/connection-management-and-troubleshooting
                ServicePoint servicePoint = ServicePointManager.FindServicePoint(new Uri(baseUri));
                servicePoint.ConnectionLeaseTimeout = (int)TimeSpan.FromSeconds(60).TotalMilliseconds;
                ServicePointManager.DnsRefreshTimeout = (int)TimeSpan.FromSeconds(60).TotalMilliseconds;

                // NativeMessageHandler comes from ModernHttpClient and hands requests to the
                // platform's native HTTP stack.
                client = new HttpClient(new NativeMessageHandler());


                client.Timeout = DEFAULT_TIMEOUT;
                _httpClients.Add(key, client);

                return client;
            }
        }

        /// <summary>
        /// A timeout of 0 means the default, e.g. 0 gives 180000 ms, while 30000 gives 30 seconds;
        /// the timeout is applied only when the pair is first created.
        /// </summary>
        private static (HttpClient, HttpClientHandler) GetPlainHttpClientAndCustomHandler(string baseUri, HttpClientHandler handler, double timeoutMilliseconds)
        {
            var timeout = timeoutMilliseconds == 0 ? DEFAULT_TIMEOUT.TotalMilliseconds : timeoutMilliseconds;
            var key = "plainwithcustomhandler_" + baseUri;

            lock (_getHttpWithHandlerClientLock)
            {
                if (_httpClientsWithHandler.TryGetValue(key, out var clientHandlerTuple))
                {
                    // Returns the stored client and handler, ignoring the handler and timeout
                    // passed in this call.
                    return (clientHandlerTuple.Item1, clientHandlerTuple.Item2);
                }

                //Ajustar en el servicepoint las opciones de TTL y refresco de DNS para evitar cambios de Ip del backend que dejan ips obsoletas en la conexión compartida entre clientes.
                //  https://learn.microsoft.com/en-us/dotnet/framework/network-programming/connection-management-and-troubleshooting
                ServicePoint servicePoint = ServicePointManager.FindServicePoint(new Uri(baseUri));
                servicePoint.ConnectionLeaseTimeout = (int)TimeSpan.FromSeconds(60).TotalMilliseconds;
                ServicePointManager.DnsRefreshTimeout = (int)TimeSpan.FromSeconds(60).TotalMilliseconds;

                var client = new HttpClient(handler);
                // The handler is kept with the client so later callers get the same handler and
                // its cookie container.
                clientHandlerTuple = new Tuple<HttpClient, HttpClientHandler>(client, handler);

                client.Timeout = TimeSpan.FromMilliseconds(timeout);
                _httpClientsWithHandler.Add(key, clientHandlerTuple);

                return (client, handler);
            }
        }

        /// <summary>
        /// The handler passed in is used only when no client exists yet under "plaincustomhandler_"
        /// plus the base URI.
        /// </summary>
        private static HttpClient GetPlainHttpClientCustomHandler(string baseUri, HttpClientHandler handler)
        {
            var key = "plaincustomhandler_" + baseUri;

            lock (_getHttpClientLock)
            {
                if (_httpClients.TryGetValue(key, out
                        HttpClient client))
                {
                    return client;
                }

                //Ajustar en el servicepoint las opciones de TTL y refresco de DNS para evitar cambios de Ip del backend que dejan ips obsoletas en la conexión compartida entre clientes.
                //  https://learn.microsoft.com/en-us/dotnet/framework/network-programming/connection-management-and-troubleshooting
                ServicePoint servicePoint = ServicePointManager.FindServicePoint(new Uri(baseUri));
                servicePoint.ConnectionLeaseTimeout = (int)TimeSpan.FromSeconds(60).TotalMilliseconds;
                ServicePointManager.DnsRefreshTimeout = (int)TimeSpan.FromSeconds(60).TotalMilliseconds;

                client = new HttpClient(handler);

                client.Timeout = DEFAULT_TIMEOUT;
                _httpClients.Add(key, client);

                return client;
            }
        }
    }

    /// <summary>
    /// Security values for AddSecurityHeaders; the parameterless constructor lets callers set the
    /// fields one by one.
    /// </summary>
    public class HeaderSecurity
    {
        public HeaderSecurity()
        {
        }

        /// <summary>
        /// A null info leaves every property at its default, which makes AddSecurityHeaders throw
        /// because Ticket is empty.
        /// </summary>
        public HeaderSecurity(Usuario info)
        {
            if (info != null)
            {
                Ticket = info.Ticket;
                UserCode = info.CodigoUsuario;
                NIP = info.NIP;
                NICI = info.NICI.ToString();
                TokenPFM = info.PfmInfo?.AccessToken;
                // Unlike HeaderJaltatix, this keeps ContratoEnCurso as given and does not look up
                // the contract's Codigo.
                Contrato = info.ContratoEnCurso;
                TokenIdentity = info.TokenIdentity;
                // Converts the login type to the TipoUsuario form through ToTipoUsuarioLegacy.
                TipoUsuario = info.TipoUsuario.ToTipoUsuarioLegacy();
                // TokenCyvelin is stored here under the name TokenCuadroMedico.
                TokenCuadroMedico = info.TokenCyvelin;
            }
        }

        public string Ticket { get; set; }
        public string UserCode { get; set; }
        public string NIP { get; set; }
        public string NICI { get; set; }
        public string TokenPFM { get; set; }
        public string Contrato { get; set; }
        public string TokenIdentity { get; set; }
        public TipoUsuario TipoUsuario { get; set; }
        public string TokenCuadroMedico { get; set; }
    }

}
