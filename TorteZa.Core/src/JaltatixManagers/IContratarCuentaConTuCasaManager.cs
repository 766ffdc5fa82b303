/*
 * Opens this account type through parameter lookup, simulation, and the start and finish of
 * signing. It also fetches the pre-contract, pre-annex, contract, annex and receipt, each keyed by
 * the operation Guid.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaConTuCasa;
using TorteZa.Core.Models.Jaltatix;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IContratarCuentaConTuCasaManager
    {
        /// <summary>
        /// Finishing takes an OperacionFirmaFinalizar model from TorteZa.Core.Models.Jaltatix
        /// instead of a contract request.
        /// </summary>
        Task<FinalizarAltaCuentaConTuCasaResponse> FinalizarOperacionAltaCuenta(OperacionFirmaFinalizar operacion);

        Task<IniciarAltaCuentaConTuCasaResponse> IniciarOperacionAltaCuenta(Guid idOperacion);

        Task<ObtenerAnexoContratoAltaCuentaConTuCasaResponse> ObtenerAnexoAlta(Guid idOperacion);

        Task<ObtenerContratoAltaCuentaConTuCasaResponse> ObtenerContratoAlta(Guid idOperacion);

        Task<GetJustificanteAltaCuentaConTuCasaResponse> ObtenerJustificanteFirma(Guid idOperacion);

        Task<ObtenerAnexoPreContratoAltaCuentaConTuCasaResponse> ObtenerPreanexoAlta(Guid idOperacion);

        Task<ObtenerPreContratoAltaCuentaConTuCasaResponse> ObtenerPrecontratoAlta(Guid idOperacion);

        /// <summary>
        /// Simulation takes no arguments, unlike the later steps, which all need the operation
        /// Guid.
        /// </summary>
        Task<SimularAltaCuentaConTuCasaResponse> Simular();

        /// <summary>
        /// Signing the pre-documents is a separate call from the final signature, keyed by the same
        /// kind of Guid.
        /// </summary>
        Task<FirmarPreContratoAltaCuentaConTuCasaResponse> FirmarPreDocumentosLeidos(Guid idOperacion);

        Task<GetParametrizacionCuentaConTuCasaResponse> GetParametrizacionCuentaContucasa();
    }
}
