/*
 * Declares two asynchronous queries: the client's operations catalogue and the default operations
 * catalogue.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IReglasOperatividadClienteManager
    {
        Task<ObtenerCatalogoOperativasResponse> ObtenerCatalogoOperativas();
        Task<ObtenerCatalogoOperativasPorDefectoResponse> ObtenerCatalogoOperativasPorDefecto();
    }
}
