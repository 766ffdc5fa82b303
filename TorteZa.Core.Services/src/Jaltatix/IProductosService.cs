/*
 * Declares a Refit client with a single GET on the misproductos route that takes no arguments and
 * returns ObtenerOfertasParaTiResponse.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IProductosService
    {
        [Get("/api/misproductos/ObtenerOfertasParaTi")]
        Task<ObtenerOfertasParaTiResponse> ObtenerOfertasParaTi();
    }
}
