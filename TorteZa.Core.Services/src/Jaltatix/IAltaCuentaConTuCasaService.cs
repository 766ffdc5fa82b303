/*
 * Refit contract for opening a CuentaConTuCasa account. It covers simulating, starting and
 * finishing the signature, fetching the receipt, contract, pre-contract and their annexes, signing
 * the pre-contract, and reading parametrisation. Every document and pre-contract route is keyed by
 * the Guid operation id placed in the path.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaConTuCasa;
using Refit;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IAltaCuentaConTuCasaService
    {
        [Post("/api/cuentacontucasa/alta/simular")]
        Task<SimularAltaCuentaConTuCasaResponse> SimularAlta([Body] SimularAltaCuentaConTuCasaRequest request);

        [Post("/api/cuentacontucasa/alta/firma/iniciar")]
        Task<IniciarAltaCuentaConTuCasaResponse> IniciarFirmaAlta([Body] IniciarAltaCuentaConTuCasaRequest request);

        /// <summary>
        /// Finishing uses the shared FinalizarOperacionRequest, not a type specific to this
        /// product.
        /// </summary>
        [Post("/api/cuentacontucasa/alta/firma/finalizar")]
        Task<FinalizarAltaCuentaConTuCasaResponse> FinalizarFirmaAlta([Body] FinalizarOperacionRequest request);
        
        /// <summary>
        /// AliasAs ties the Guid to the {idOperacion} segment; the same pattern repeats in each
        /// document route below.
        /// </summary>
        [Get("/api/cuentacontucasa/alta/firma/{idOperacion}/documentos/justificante")]
        Task<GetJustificanteAltaCuentaConTuCasaResponse> ObtenerJustificanteOperacion([AliasAs("idOperacion")] Guid idOperacion);

        [Get("/api/cuentacontucasa/alta/firma/{idOperacion}/documentos/contrato")]
        Task<ObtenerContratoAltaCuentaConTuCasaResponse> ObtenerContratoAlta([AliasAs("idOperacion")] Guid idOperacion);

        [Get("/api/cuentacontucasa/alta/firma/{idOperacion}/documentos/preContrato")]
        Task<ObtenerPreContratoAltaCuentaConTuCasaResponse> ObtenerPreContratoAlta([AliasAs("idOperacion")] Guid idOperacion);

        [Get("/api/cuentacontucasa/alta/firma/{idOperacion}/documentos/contrato/anexo")]
        Task<ObtenerAnexoContratoAltaCuentaConTuCasaResponse> ObtenerAnexoContratoAlta([AliasAs("idOperacion")] Guid idOperacion);

        [Get("/api/cuentacontucasa/alta/firma/{idOperacion}/documentos/preContrato/anexo")]
        Task<ObtenerAnexoPreContratoAltaCuentaConTuCasaResponse> ObtenerAnexoPreContratoAlta([AliasAs("idOperacion")] Guid idOperacion);

        /// <summary>
        /// The only route here that sends both a path id and a JSON body.
        /// </summary>
        [Post("/api/cuentacontucasa/alta/firma/{idOperacion}/documentos/preContrato/firmar")]
        Task<FirmarPreContratoAltaCuentaConTuCasaResponse> FirmarPreContratoAlta([AliasAs("idOperacion")] Guid idOperacion,
                                                                                 [Body] FirmarPreContratoAltaCuentaConTuCasaRequest request);

        /// <summary>
        /// Takes no arguments, so unlike the routes above it does not depend on an operation id.
        /// </summary>
        [Get("/api/cuentacontucasa/parametrizacion")]
        Task<GetParametrizacionCuentaConTuCasaResponse> GetParametrizacionCuentaContucasa();
    }
}
