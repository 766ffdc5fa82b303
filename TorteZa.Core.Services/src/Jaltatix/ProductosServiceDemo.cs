/*
 * Returns a new offers response with no properties set, built without any request.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos;
using static TorteZa.Core.Services.Jaltatix.DemoConstants;

namespace TorteZa.Core.Services.Jaltatix
{
    public class ProductosServiceDemo : BaseServiceDemo, IProductosService
    {
        public async Task<ObtenerOfertasParaTiResponse> ObtenerOfertasParaTi()
        {
            var response = new ObtenerOfertasParaTiResponse()
            {
            };

            // PreExecute is awaited before the response is returned, so whatever it does happens
            // first.
            await PreExecute();
            return await Task.FromResult(response);
        }

      
    }
}
