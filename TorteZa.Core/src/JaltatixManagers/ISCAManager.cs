/*
 * Declares the strong customer authentication contract: asynchronous start, finish, retry and
 * status calls on a process, plus synchronous validation bookkeeping for each operation and
 * identifier.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;

namespace TorteZa.Core.JaltatixManagers
{
    public interface ISCAManager
    {
        Task<ScaIniciarProcesoResponse> IniciarProceso(OperacionSca operacion, List<string> parametrosOpcionales = null);
        Task<bool> FinalizarProceso(string idProceso, IEnumerable<ValidacionSca> validaciones);
        Task<ScaReintentarProcesoResponse> ReintentarProceso(string idProceso, OperacionSca operacion);
        Task<ScaReintentarProcesoResponse> ComprobarEstadoProceso(string idProceso, OperacionSca operacion);

        /// <summary>
        /// MarcarValidado and RequiereValidacion take the same operation and identifier pair, while
        /// Reset takes no arguments.
        /// </summary>
        void MarcarValidado(OperacionSca operacion, string identificador);

        bool RequiereValidacion(OperacionSca operacion, string identificador);

        void Reset();
    }
}
