/*
 * Ends the identity session by sending a GET to the identity server's end-session endpoint, with
 * the identity token as id_token_hint and the caller's cookies forwarded in one Cookie header. The
 * response is never read. Any exception is caught and dropped, including the one a null cookies
 * string causes at Split.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using static System.Linq.Enumerable;

namespace TorteZa.Core.Services.Jaltatix
{
    public class LogoutService : ILogoutService
    {
        public async Task Logout(string jwtIdentidad,string cookies)
        {
            try
            {

                var urloptionsFin = ApiSettings.JaltatixIdentidadBaseUrl + "/connect/endsession?id_token_hint=" + jwtIdentidad;

                var httpClientOptionsFin = HttpClientHelper.GetIdentityHttpClient();
                // Splitting on ';' and trimming turns "a=1; b=2" into "a=1" and "b=2", which are
                // rejoined below as "a=1;b=2".
                var canalesListFin = cookies.Split(';').ToList().Select(a => a.Trim()).ToList();
                var requestOptionsFin = new HttpRequestMessage(HttpMethod.Get, urloptionsFin);
                // Remove old cookiesif any
                if (requestOptionsFin.Headers.Contains("Cookie"))
                {
                    requestOptionsFin.Headers.Remove("Cookie");
                }
                requestOptionsFin.Headers.Add("Cookie", string.Join(";", canalesListFin));
                

                await httpClientOptionsFin.SendAsync(requestOptionsFin);
            }
            catch (Exception)
            {
            }


        }
    }
}
