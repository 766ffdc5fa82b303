/*
 * Opens a goals account. Simulation and signature start take dedicated request objects,
 * finalization takes the shared FinalizarOperacionRequest, and the receipt, pre-contract,
 * pre-annex, contract and annex, plus pre-document signing, are addressed by the operation Guid.
 * Parametrization is fetched asynchronously.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using TorteZa.Core.ViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IContratarCuentaMetasManager
    {
        Task<SimularAltaCuentaMetasResponse> SimularAltaCuentaMetas(SimularAltaCuentaMetasRequest request);
        Task<IniciarAltaCuentaMetasResponse> IniciarAltaCuentaMetas(IniciarAltaCuentaMetasRequest request);
        /// <summary>
        /// Finalization reuses the generic FinalizarOperacionRequest from the base contract
        /// namespace.
        /// </summary>
        Task<FinalizarAltaCuentaMetasResponse> FinalizarAltaCuentaMetas(FinalizarOperacionRequest request);
        Task<GetJustificanteAltaCuentaMetasResponse> GetJustificanteAltaCuentaMetas(System.Guid idOperacion);
        Task<ObtenerPreContratoAltaCuentaMetasResponse> ObtenerPreContratoAltaCuentaMetas(System.Guid idOperacion);
        Task<ObtenerPreAnexoAltaCuentaMetasResponse> ObtenerPreAnexoAltaCuentaMetas(System.Guid idOperacion);
        Task<FirmarPreContratoAltaCuentaMetasResponse> FirmarPreDocumentosAltaCuentaMetas(System.Guid idOperacion);
        Task<ObtenerContratoAltaCuentaMetasResponse> ObtenerContratoAltaCuentaMetas(System.Guid idOperacion);
        Task<ObtenerAnexoAltaCuentaMetasResponse> ObtenerAnexoAltaCuentaMetas(System.Guid idOperacion);
        /// <summary>
        /// The only synchronous member, returning category view models directly with nothing to
        /// await.
        /// </summary>
        List<CategoriaItemViewModel> ObtenerCategorias();
        Task<GetParametrizacionCuentaMetasResponse> GetParametrizacionCuentaMetas();
    }
}
