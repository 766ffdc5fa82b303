/*
 * Builds the blog address, app configuration, contracting carousel and single-resource responses
 * in process. Each method builds or fetches its response, awaits PreExecute from BaseServiceDemo,
 * then returns the response through an already completed task, so the caller gets the value as
 * soon as PreExecute finishes.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public partial class ConfiguracionServiceDemo : BaseServiceDemo, IConfiguracionService
    {
        public async Task<ObtenerRecursosBlogResponse> ObtenerRecursosBlog()
        {
            var response = new ObtenerRecursosBlogResponse()
            {
                BlogUrl = "https://www.banco.example/particulares/blog-splash/cyberseguridad/blogs-app/"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The update flag, and the app's default screen links and features. The map filters and
        /// master data are null, so callers must handle null collections here.
        /// </summary>
        public async Task<ConfiguracionResponse> GetConfiguracion()
        {
            // GetConfiguracionPorDefecto is called twice, once per property, so the screen links
            // and the features come from two separate calls rather than one shared default object.
            var response = new ConfiguracionResponse()
            {
                RequiereActualizarApp = RequiereActualizarEnum.OK,
                FiltrosMapa = null,
                PantallasEnlaces = ConfiguracionResponse.GetConfiguracionPorDefecto().PantallasEnlaces,
                Funcionalidades = ConfiguracionResponse.GetConfiguracionPorDefecto().Funcionalidades,
                DatosMaestros = null
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<ObtenerCarruselContratacionResponse> ObtenerCarruselContrataciones()
        {
            // The as cast gives null instead of throwing when obtenerCarruselMocks yields some
            // other type, so this method can return null. Unlike its siblings, it gets the data
            // before PreExecute runs.
            ObtenerCarruselContratacionResponse response = await (base.formsApp.obtenerCarruselMocks()) as ObtenerCarruselContratacionResponse;
            await base.PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// keyRecurso is never read: every key gets the same Recurso and Version. Fecha is local
        /// time taken at the moment of the call.
        /// </summary>
        public async Task<ObtenerRecursoResponse> ObtenerRecurso([AliasAs("keyRecurso")] string keyRecurso)
        {
            var response = new ObtenerRecursoResponse()
            {
                Recurso = "https://banca.banco.example",
                Fecha = DateTime.Now,
                Version = "2.60.0",

            };

            await PreExecute();
            return await Task.FromResult(response);
        }
    }
}
