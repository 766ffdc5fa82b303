/*
 * Covers loan simulation and contracting. It gets scoring, the terms allowed for an amount and the
 * matching tramo, and one or several simulations. It then starts contracting, generates, downloads
 * and registers reading of precontracts, finishes the signature, and downloads contracts. Scoring,
 * terms and tramo each have an AplazarMovimiento variant with its own scoring type. Contracting
 * steps are keyed by the idSimulacion string, while the insurance draft and situation query take
 * an idPrestamo string.
 */
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Contratacion;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Prestamos
{
    public interface IPrestamosIberManager
    {
        Task<ObtenerScoringResponse> ObtenerScoring();
        Task<ObtenerScoringAplazarMovimientoResponse> ObtenerScoringAplazarMovimiento();
        Task<List<int>> GetPlazos(double importe);
        Task<List<int>> GetPlazosAplazarMovimiento(double importe);
        /// <summary>
        /// This is the only synchronous member. It works from an amount and a scoring result the
        /// caller has already fetched, so ObtenerScoring must be awaited first.
        /// </summary>
        TramoDto ObtenerTramo(double importe, ObtenerScoringResponse scoring);
        TramoDto ObtenerTramoAplazarMovimiento(double importe, ObtenerScoringAplazarMovimientoResponse scoring);
        /// <summary>
        /// Returns one simulation item, while SimulacionPrestamo returns a list for the same
        /// importe and plazo arguments.
        /// </summary>
        Task<ResultadoSimulacionItemViewModel> GetSimulacion(double importe, int plazo);
        Task<List<ResultadoSimulacionItemViewModel>> SimulacionPrestamo(double importe, int plazo);
        Task<OperacionFirmaIniciar> IniciarContratacion(string idSimulacion);
        /// <summary>
        /// isConSeguro defaults to false. RegistrarPrecontratoLeido carries the matching choice as
        /// its tieneSeguro argument.
        /// </summary>
        Task GenerarPrecontrato(string idSimulacion, bool isConSeguro = false);
        /// <summary>
        /// Returns the document as a string, not a stream or byte array, as every Descargar method
        /// here does.
        /// </summary>
        Task<string> DescargarPrecontrato(string idSimulacion);
        Task<string> DescargarPrecontratoSeguro(string idSimulacion);
        Task RegistrarPrecontratoLeido(string idSimulacion, bool tieneSeguro);
        Task<FinalizarPrestamoResponse> FinalizarOperacion(OperacionFirmaFinalizar firmaFinalizar);
        Task<string> DescargarContrato(string idSimulacion);
        Task<string> DescargarContratoSeguro(string idSimulacion);
        Task<string> GetOpinatorUrl();
        Task<string> DescargarBorradorSeguro(string idPrestamo);
        Task<ConsultaSituacionPrestamoResponse> ConsultaSituacionPrestamo(string idPrestamo);
    }
}
