/*
 * Starts an SGV process for the user's securities accounts and returns its URL with the session
 * token appended, and downloads SGV documents as raw bytes. Both calls go through the cache
 * service's GetDataNoCache wrapper, with services resolved from the IoC container.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.SGV;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.Managers
{
    public class SgvManager : ISgvManager
    {
        public async Task<string> CreateProcess()
        {
            var cache = Mvx.IoCProvider.Resolve<ICacheService>();
            var sgvService = Mvx.IoCProvider.Resolve<ISgvService>();

            // If the listing, Inversion or Valores is null, the conditional chain leaves Cuentas
            // null instead of an empty list.
            var listado = await Mvx.IoCProvider.Resolve<IPosicionGlobalManager>().ObtenerProductosPorTipo(new[] { "Inversion_VALORES" });

            // Entorno is "IN" for a Backoffice login and "ID" for every other login type.
            var request = new CrearProcesoRequest()
            {
                Cuentas = listado?.Inversion?.Valores?.Select(v=>v.Numero).ToList()!,
                Entorno = App.Usuario.TipoUsuario == TipoDeLogin.Backoffice ? "IN" : "ID",
            };

            // Titularidad is set only when a contract matches ContratoEnCurso, and otherwise keeps
            // its default.
            var contrato = App.Usuario.Contratos.FirstOrDefault(x => x.Valor == App.Usuario.ContratoEnCurso);
            if (contrato != null)
            {
                // Removes every occurrence of Codigo from Valor. Example: Valor "AB123" with
                // Codigo "AB" gives "123".
                request.Titularidad = contrato.Valor.Replace(contrato.Codigo,"");
            }

            var response = await cache.GetDataNoCache(() => sgvService.CreateProcess(request), null);
            // The session token goes in as the x-talvotix-st query parameter after the returned
            // process URL.
            var url = $"{response.UrlProceso}?x-talvotix-st={App.Usuario.SessionToken}";
            return url;
        }

        public async Task<byte[]> DescargarDocumentoSgv(string url, string cookieValue)
        {
            var cache = Mvx.IoCProvider.Resolve<ICacheService>();
            var sgvDocumentService = Mvx.IoCProvider.Resolve<ISgvDocumentService>();

            // The URL and cookie value are passed through as given, and the bytes are returned
            // unchanged.
            var response = await cache.GetDataNoCache<byte[]>(() => sgvDocumentService.DescargarDocumentoSgv(url, cookieValue), null);
            return response;
        }
    }
}
