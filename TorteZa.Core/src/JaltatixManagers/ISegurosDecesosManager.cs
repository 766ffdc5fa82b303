/*
 * Declares the asynchronous contract for funeral insurance: master data, coverage and modality
 * queries, simulations and saving a project. The contract operation is then started, finished with
 * the shared FinalizarOperacionRequest, and completed by signing a pre-contract. The pre-contract,
 * a single simulation and the receipt are each fetched by Guid operation id.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion;

namespace TorteZa.Core.JaltatixManagers
{
    public interface ISegurosDecesosManager
    {
        // PASO 1 CONTRATACIÓN : CONSULTAS PREVIAS //

        Task<GetCoberturasSeguroDecesosResponse> ObtenerCoberturasSeguroDecesos();
        /// <summary>
        /// The modality query and project saving take request objects, whereas the coverages query
        /// takes no arguments.
        /// </summary>
        Task<GetModalidadSeguroDecesosResponse> ObtenerModalidadSeguroDecesos(GetModalidadSeguroDecesosRequest request);
        Task<GuardarProyectoSeguroDecesosResponse> GuardarProyectoSeguroDecesos(GuardarProyectoSeguroDecesosRequest request);

        // PASO 1 CONTRATACIÓN : OPERACIÓN
        Task<GetPrecontratoSeguroDecesosResponse> ObtenerPrecontratoSeguroDecesos(Guid idOperacion);
        /// <summary>
        /// Returns the common IniciarOperacionResponse instead of an insurance-specific type.
        /// </summary>
        Task<IniciarOperacionResponse> IniciarSeguroDecesos(IniciarSeguroDecesosRequest request);

        // PASO 2 FINALIZAR OPERACIÓN
        Task<FinalizarSeguroDecesosResponse> FinalizarSeguroDecesos(FinalizarOperacionRequest request);

        // PASO 3 FIRMAR PRE-CONTRATO
        Task<FirmarPrecontratoSeguroDecesosResponse> FirmarPrecontratoSeguroDecesos(FirmarPrecontratoSeguroDecesosRequest request);

        // PASO 1
        Task<SimularOperacionSeguroDecesosResponse> SimularOperacionSeguroDecesos(SimularOperacionSeguroDecesosRequest request);

        // DESCARGAR JUSTIFICANTE
        Task<GetJustificanteSeguroDecesosResponse> ObtenerJustificanteSeguroDecesos(Guid idOperacion);

        // OBTENER SIMULACIONES
        Task<GetSimulacionesSeguroDecesosResponse> ObtenerSimulacionesSeguroDecesos();
        /// <summary>
        /// Fetches one simulation by Guid, unlike the list call above, which takes no arguments.
        /// </summary>
        Task<GetSimulacionSeguroDecesosResponse> ObtenerSimulacion(Guid idOperacion);

        // OBTENER DATOS MAESTROS
        Task<GetDatosMaestrosSeguroDecesosResponse> GetDatosMaestros();
    }
}
