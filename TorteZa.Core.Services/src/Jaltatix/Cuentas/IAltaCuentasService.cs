/*
 * Declares a Refit client for opening an account. It offers a simulation POST, an iniciar POST and
 * a finalizar POST, a POST that signs the pre-contract, GETs for an operation's documents, and a
 * GET for settings per account type. The document calls are keyed by the operation's Guid, which
 * Refit puts into the URL in place of {idOperacion}.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Cuentas
{
    public interface IAltaCuentasService
    {
        [Post("/api/altaCuenta/simularAlta")]
        public Task<SimularAltaCuentaResponse> SimularAltaCuenta([Body] SimularAltaCuentaRequest request);

        [Post("/api/altaCuenta/iniciar")]
        public Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse> IniciarOperacionAltaCuenta([Body] IniciarAltaCuentaRequest request);

        /// <summary>
        /// FinalizarOperacionRequest resolves through the Contract using directive, while the
        /// iniciar call above spells out its response type with global::.
        /// </summary>
        [Post("/api/altaCuenta/finalizar")]
        public Task<FinalizarAltaCuentaResponse> FinalizarFirmaAlta([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// idOperacion fills the route segment, and the request object is serialized separately as
        /// the POST body.
        /// </summary>
        [Post("/api/altaCuenta/documentos/{idOperacion}/preContrato/firmar")]
        public Task<FirmarPreContratoAltaCuentaResponse> FirmarPreContratoAlta(Guid idOperacion, [Body] FirmarPreContratoAltaCuentaRequest request);

        [Get("/api/altaCuenta/documentos/{idOperacion}/preContrato")]
        public Task<ObtenerPreContratoAltaCuentaResponse> ObtenerPreContratoAlta(Guid idOperacion);

        [Get("/api/altaCuenta/documentos/{idOperacion}/preAnexo")]
        public Task<ObtenerPreAnexoAltaCuentaResponse> ObtenerPreAnexoAlta(Guid idOperacion);

        [Get("/api/altaCuenta/documentos/{idOperacion}/contrato")]
        public Task<ObtenerContratoAltaCuentaResponse> ObtenerContratoAlta(Guid idOperacion);

        [Get("/api/altaCuenta/documentos/{idOperacion}/anexo")]
        public Task<ObtenerAnexoAltaCuentaResponse> ObtenerAnexoAlta(Guid idOperacion);

        [Get("/api/altaCuenta/documentos/{idOperacion}/justificante")]
        public Task<ObtenerJustificanteAltaCuentaResponse> ObtenerJustificanteAlta(Guid idOperacion);

        /// <summary>
        /// Refit converts the enum value to text to fill the {tipoCuenta} path segment.
        /// </summary>
        [Get("/api/altaCuenta/parametrizacion/{tipoCuenta}")]
        public Task<ObtenerParametrizacionCuentaResponse> ObtenerParametrizacionCuenta(TipoCuentaGeneral tipoCuenta);
    }
}
