/*
 * Declares a Refit client with two GET calls that take no arguments and fetch the catalogue of
 * operativas and the default catalogue, each returning its own response type.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IReglasOperatividadClienteService
    {
        [Get("/api/reglasoperatividadcliente/obtenercatalogooperativas")]
        Task<ObtenerCatalogoOperativasResponse> ObtenerCatalogoOperativas();

        [Get("/api/reglasoperatividadcliente/obtenercatalogooperativaspordefecto")]
        Task<ObtenerCatalogoOperativasPorDefectoResponse> ObtenerCatalogoOperativasPorDefecto();
    }
}
