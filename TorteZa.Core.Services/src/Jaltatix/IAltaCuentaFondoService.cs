/*
 * Refit contract for opening a fund account: simulate, fetch the pre-contract and pre-annex, sign
 * those pre-documents, start and finish, and fetch the contract and annex. Every document route is
 * keyed by the Guid operation id in the path.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using Refit;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IAltaCuentaFondoService
    {
        [Post("/api/Fondos/altacuentas/simular")]
        Task<SimularAltaCuentaFondoResponse> SimularAltaCuentaFondo([Body] SimularAltaCuentaFondoRequest request);

        [Get("/api/Fondos/altacuentas/{idOperacion}/documento/preContrato")]
        Task<ObtenerPreContratoAltaCuentaFondoResponse> ObtenerPreContratoAltaCuentaFondo([AliasAs("idOperacion")] Guid idOperacion);

        [Get("/api/Fondos/altacuentas/{idOperacion}/documento/preAnexo")]
        Task<ObtenerPreAnexoAltaCuentaFondoResponse> ObtenerPreAnexoAltaCuentaFondo([AliasAs("idOperacion")]  Guid idOperacion);

        /// <summary>
        /// The signing step is a GET on a plural documentos path, while the fetch routes use the
        /// singular documento segment; keep both spellings exactly.
        /// </summary>
        [Get("/api/Fondos/altacuentas/{idOperacion}/documentos/firmar")]
        Task<FirmarPreDocumentosAltaCuentaFondoResponse> FirmarPreDocumentosAltaCuentaFondo([AliasAs("idOperacion")] Guid idOperacion);

        /// <summary>
        /// Starting returns the shared IniciarOperacionResponse rather than a fund-specific
        /// response type.
        /// </summary>
        [Post("/api/Fondos/altacuentas/iniciar")]
        Task<IniciarOperacionResponse> IniciarAltaCuentaFondo([Body]IniciarAltaCuentaFondoRequest request);

        /// <summary>
        /// Finishing takes the shared FinalizarOperacionRequest.
        /// </summary>
        [Post("/api/Fondos/altacuentas/finalizar")]
        Task<FinalizarAltaCuentaFondoResponse> FinalizarAltaCuentaFondo([Body]FinalizarOperacionRequest request);

        [Get("/api/Fondos/altacuentas/{idOperacion}/documento/contrato")]
        Task<ObtenerContratoAltaCuentaFondoResponse> ObtenerContratoAltaCuentaFondo([AliasAs("idOperacion")] Guid idOperacion);

        [Get("/api/Fondos/altacuentas/{idOperacion}/documento/anexo")]
        Task<ObtenerAnexoAltaCuentaFondoResponse> ObtenerAnexoAltaCuentaFondo([AliasAs("idOperacion")] Guid idOperacion);
    }
}
