/*
 * Declares a Refit client with two GET calls: the global position, whose request object Refit
 * flattens into query parameters, and a simplified product list that takes no arguments.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PosiciconGlobal;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IPosicionGlobalService
    {
        [Get("/api/PosicionGlobal")]
        Task<GetPosicionGlobalResponse> PosicionGlobal([Query] GetPosicionGlobalRequest request);
        [Get("/api/misproductos/productossimplificados")]
        Task<ProductosSimpleResponse> GetMisProductosSimplificados();

    }
}
