using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma;
using TorteZa.Core.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers;

/// <summary>
/// Contract for multi-signature approvals: the operation pair, counters, filters, pending and
/// signed lists, and deletion. It also includes navigation and state-colour helpers, which tie this
/// manager to FirmasPendientesItemViewModel.
/// </summary>
public interface IMultifirmaManager
{
        /// <summary>
        /// Operativa de Mobile Banking - Multifirma - Iniciar operación
        /// </summary>
        /// <param name="request">IniciarOperacionMultifirmasRequest</param>
        /// <returns>IniciarOperacionMultifirmasResponse</returns>
        Task<IniciarOperacionMultifirmasResponse> IniciarOperacionMultifirmas(
            IniciarOperacionMultifirmasRequest request);

        /// <summary>
        /// Operativa de Mobile Banking - Multifirma - Finalizar operación
        /// </summary>
        /// <param name="request">FinalizarOperacionRequest</param>
        /// <returns>FinalizarOperacionMultifirmasV2Response</returns>
        Task<FinalizarOperacionMultifirmasV2Response> FinalizarOperacionMultifirmas(FinalizarOperacionRequest request);

        /// <summary>
        /// Operativa de Mobile Banking - Multifirma - Obtener Contadores
        /// </summary>
        /// <param name="request">GetContadoresRequest</param>
        /// <returns>GetContadoresResponse</returns>
        Task<GetContadoresResponse> GetContadores(GetContadoresRequest request);

        /// <summary>
        /// Operativa de Mobile Banking - Multifirma - GetFiltrosUsuario
        /// </summary>
        /// <returns>GetFiltrosUsuarioResponse</returns>
        Task<GetFiltrosUsuarioResponse> GetFiltrosUsuario();

        /// <summary>
        /// Operativa de Mobile Banking - Multifirma - GetOperacionesPendientes
        /// </summary>
        /// <returns>GetOperacionesPendientesResponse</returns>
        Task<GetOperacionesPendientesResponse> GetOperacionesPendientesMultifirma();

        /// <summary>
        /// Operativa de Mobile Banking - Multifirma - GetOperacionesFirmadasMultifirma
        /// </summary>
        /// <param name="request">GetOperacionesFirmadasRequest</param>
        /// <returns>GetOperacionesFirmadasResponse</returns>
        Task<GetOperacionesFirmadasResponse> GetOperacionesFirmadasMultifirma(GetOperacionesFirmadasRequest request);

        /// <summary>
        /// Operativa de Mobile Banking - Multifirma - BorrarPlantilla
        /// </summary>
        /// <param name="request">BorrarOperacionMultifirmaRequest</param>
        /// <param name="idOperacion">GUID</param>
        /// <returns>BorrarOperacionMultifirmaResponse</returns>
        Task<BorrarOperacionMultifirmaResponse> BorrarOperacionMultifirma(BorrarOperacionMultifirmaRequest request,
            Guid idOperacion);

        Task NavigateToMasInfo(FirmasPendientesItemViewModel _firmaPendiente, bool EsOperacionFirmada);

        Task NavigateToFirmaIndividual(FirmasPendientesItemViewModel _firmaPendiente);

        Task<string> ObtenerEstadoOperacionFirmada(FirmasPendientesItemViewModel _firmaPendiente);

        /// <summary>
        /// Both colour checks depend on the operation type as well as the state or expiry date. A
        /// null expiry date must be handled.
        /// </summary>
        bool EsEstadoOperacionFirmadaRojo(string _tipoOperacion, string _estadoTemp);

        bool EsFechaCaducidadRoja(string _tipoOperacion, DateTime? _fechaCaducidad);
}
