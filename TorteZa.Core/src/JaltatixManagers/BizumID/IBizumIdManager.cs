/*
 * Declares Bizum ID consent calls: counting and detailing consents and connections, a two-step
 * acceptance, and single-call denial and revocation. Acceptance is split into IniciarAceptacion,
 * which returns the generic IniciarOperacionResponse, and FinalizarAceptacion, which takes the
 * shared FinalizarOperacionRequest. The acceptance justificante is requested by a Guid
 * idOperacion.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID;

namespace TorteZa.Core.JaltatixManagers.BizumID
{
    public interface IBizumIdManager
    {
        #region Consentimientos
        Task<ObtenerNumeroConsentimientosBizumIDResponse> ObtenerNumeroConsentimientosBizumId(ObtenerNumeroConsentimientosBizumIDRequest request);

        Task<ObtenerDetalleConsentimientoBizumIDResponse> ObtenerDetalleConsentimientoBizumId(ObtenerDetalleConsentimientoBizumIDRequest request);

        Task<ObtenerDetalleConexionesBizumIDResponse> ObtenerDetalleConexionesBizumId(ObtenerDetalleConexionesBizumIDRequest request);
        #endregion Consentimientos

        #region Aceptacion oferta
        Task<IniciarOperacionResponse> IniciarAceptacionConsentimientoBizumId(IniciarAceptacionConsentimientoBizumIDRequest request);

        Task<FinalizarAceptacionConsentimientoBizumIDResponse> FinalizarAceptacionConsentimientoBizumId(FinalizarOperacionRequest request);

        /// <summary>
        /// Takes the operation id as a bare Guid rather than a request object, unlike the other
        /// members here.
        /// </summary>
        Task<ObtenerJustificanteAceptacionConsentimientoBizumIDResponse> ObtenerJustificanteAceptacionConsentimientoBizumID(Guid idOperacion);
        #endregion Aceptacion oferta


        #region Denegacion Oferta y Consentimiento
        /// <summary>
        /// Denial is one call with no Iniciar/Finalizar pair, and so is revocation below.
        /// </summary>
        Task<DenegarConsentimientoBizumIDResponse> DenegarConsentimientoBizumID(DenegarConsentimientoBizumIDRequest request);
        #endregion

        #region Consentimiento

        Task<RevocarConsentimientoBizumIDResponse> RevocarConsentimientoBizumID(RevocarConsentimientoBizumIDRequest request);
        #endregion Consentimiento
    }
}
