/*
 * Declares the operations for opening a securities account: simulation, pre-contract and pre-annex
 * retrieval, signing of the prior documents, fetching the final contract and annex, an
 * Iniciar/Finalizar signing pair, and lookups of account information and a receipt. All four
 * document fetches take an operation Guid and return the same
 * ObtenerDocumentoAltaCuentaValoresResponse type.
 */
using Refit;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IAltaCuentaValoresManager
    {
        Task<SimularAltaCuentaValoresResponse> SimularAltaCuentaValores(SimularAltaCuentaValoresRequest request);
        Task<ObtenerDocumentoAltaCuentaValoresResponse> ObtenerPreContratoAltaCuentaValores(Guid idOperacion);
        Task<ObtenerDocumentoAltaCuentaValoresResponse> ObtenerPreAnexoAltaCuentaValores(Guid idOperacion);
        Task<FirmarDocumentosPrevioAltaCuentaValoresResponse> FirmarDocumentosPrevioAltaCuentaValores(Guid idOperacion);
        Task<ObtenerDocumentoAltaCuentaValoresResponse> ObtenerContratoAltaCuentaValores(Guid idOperacion);
        Task<ObtenerDocumentoAltaCuentaValoresResponse> ObtenerAnexoAltaCuentaValores(Guid idOperacion);
        Task<IniciarOperacionResponse> IniciarAltaCuentaValores(IniciarAltaCuentaValoresRequest request);
        Task<FinalizarAltaCuentaValoresResponse> FinalizarAltaCuentaValores(FinalizarOperacionRequest request);
        /// <summary>
        /// Takes the account identifier as a string, unlike the Guid-keyed document steps.
        /// </summary>
        Task<GetInformacionCuentaValoresResponse> GetInformacionCuentaValores(string idCuentaValor);
        Task<GetJustificanteValoresResponse> GetJustificanteCuentaValores(GetJustificanteValoresRequest request);
    }
}
