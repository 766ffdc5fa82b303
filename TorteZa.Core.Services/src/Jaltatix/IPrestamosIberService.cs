/*
 * Declares a Refit client for loan contracting: scoring lookups, downloads of contractual and
 * precontractual documents for a loan and its insurance, and the sign-up flow. The sign-up region
 * posts request bodies to generate precontractual documentation, simulate, record the precontract
 * signature, start and finish. The finish call reuses the shared FinalizarOperacionRequest. The
 * document downloads are GET calls keyed by idPrestamo.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Contratacion;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IPrestamosIberService
    {
        /// <summary>
        /// Unlike the other methods in this interface, the request parameter has no Refit
        /// attribute, so Refit's default handling for an unattributed parameter applies.
        /// </summary>
        [Get("/api/prestamos/contratacion/scoring")]
        Task<ObtenerScoringResponse> ObtenerScoring(ObtenerScoringRequest request);

        /// <summary>
        /// Takes no arguments, so the request carries neither query values nor a body.
        /// </summary>
        [Get("/api/prestamos/contratacion/scoringAplazamiento")]
        Task<ObtenerScoringAplazarMovimientoResponse> ObtenerScoringAplazarMovimiento();

        #region Documentación

        [Get("/api/prestamos/contratacion/descargar/{idPrestamo}/contractualPrestamo")]
        Task<DescargarContractualPrestamoResponse> DescargarContractualPrestamo([Query] string idPrestamo);

        [Get("/api/prestamos/contratacion/descargar/{idPrestamo}/contractualSeguro")]
        Task<DescargarContractualSeguroResponse> DescargarContractualSeguro([Query] string idPrestamo);

        [Get("/api/prestamos/contratacion/descargar/{idPrestamo}/precontractualPrestamo")]
        Task<DescargarPrecontractualPrestamoResponse> DescargarPrecontractualPrestamo([Query] string idPrestamo);

        [Get("/api/prestamos/contratacion/descargar/{idPrestamo}/precontractualSeguro")]
        Task<DescargarPrecontractualSeguroResponse> DescargarPrecontractualSeguro([Query] string idPrestamo);

        /// <summary>
        /// Returns the Seguro-named draft response although its route segment is just borrador.
        /// </summary>
        [Get("/api/prestamos/contratacion/descargar/{idPrestamo}/borrador")]
        Task<DescargarBorradorSeguroResponse> DescargarBorradorSeguro([Query] string idPrestamo);

        #endregion

        #region Alta

        [Post("/api/prestamos/contratacion/generarPrecontractual")]
        Task<GenerarDocumentacionPrecontractualResponse> GenerarDocumentacionPrecontractual([Body] GenerarDocumentacionPrecontractualRequest request);

        [Post("/api/prestamos/contratacion/simular")]
        Task<SimularPrestamoResponse> SimularPrestamo([Body] SimularPrestamoRequest request);

        [Post("/api/prestamos/contratacion/registrarFirmaPrecontrato")]
        Task<RegistrarFirmaPrecontratoPrestamoResponse> RegistrarFirmaPrecontratoPrestamo([Body] RegistrarFirmaPrecontratoPrestamoRequest request);

        [Post("/api/prestamos/contratacion/iniciar")]
        Task<IniciarPrestamoResponse> IniciarPrestamo([Body] IniciarPrestamoRequest request);

        [Post("/api/prestamos/contratacion/finalizar")]
        Task<FinalizarPrestamoResponse> FinalizarPrestamo([Body] FinalizarOperacionRequest request);

        #endregion
    }
}
