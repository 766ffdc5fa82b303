/*
 * Implements IConfigService with fixed, hard-coded terms and makes no network call. Each method
 * builds its response first, awaits the inherited PreExecute and then returns that response. Any
 * effect PreExecute has therefore applies to every call.
 */
using System.Threading.Tasks;
using TorteZa.Core.Models;

namespace TorteZa.Core.Services
{
    public class ConfigServiceDemo : BaseServiceDemo, IConfigService
    {
        #region IConfigService Members

        /// <summary>
        /// The request is ignored, so every caller gets the same content. That content is an HTML
        /// fragment, so callers displaying it must treat it as markup.
        /// </summary>
        public async Task<ConfiguracionTerminosResponse> GetTerminos(ConfiguracionTerminosRequest request)
        {
            var response = new ConfiguracionTerminosResponse()
            {
                Terminos = new Terminos
                {
                    Contenido = "<p>Lorem ipsum dolor sit amet, <b>consectetuer</b> adipiscing elit. Aenean commodo ligula eget dolor. Aenean massa. Cum sociis natoque penatibus et magnis dis parturient montes, nascetur ridiculus mus. Donec quam felis, ultricies nec, pellentesque eu, pretium quis, sem. Nulla consequat massa quis enim.</p>",
                    Version = "1.1"
                }
            };

            await PreExecute();

            // Task.FromResult wraps a value that is already computed, so this await completes at
            // once.
            return await Task.FromResult(response);
        }

        public async Task<ConfiguracionUltimaVersionTerminosResponse> GetUltimaVersionTerminos(ConfiguracionUltimaVersionTerminosRequest request)
        {
            var response = new ConfiguracionUltimaVersionTerminosResponse()
            {
                UltimaVersionTerminos = new UltimaVersionTerminos
                {
                    UltimaVersionTerminosFinanzas= "1.1"
                }
            };

            await PreExecute();

            return await Task.FromResult(response);
        }

        #endregion
    }
}
