/*
 * Declares traspaso calls: an Iniciar that returns OperacionFirmaIniciar, a Finalizar that takes
 * OperacionFirmaFinalizar, a DejarPendiente, and detail and justificante lookups.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Traspasos;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.JaltatixManagers
{
    public interface ITraspasosManager
    {
        /// <summary>
        /// Detail takes a Guid, while JustificanteTraspaso takes the id as a string.
        /// </summary>
        Task<GetDetalleMovimientoTraspasoResponse> GetDetalleMovimientoTraspaso(Guid idOperacion);


        Task<OperacionFirmaIniciar> IniciarTraspaso(TraspasosBaseRequest request);

        Task<FinalizarTraspasoResponse> FinalizarTraspaso(OperacionFirmaFinalizar operacionFirmaFinalizar);

        Task<JustificanteTraspasoResponse> JustificanteTraspaso(string idTraspaso);

        Task<DejarTraspasoPendienteResponse> DejarPendiente(DejarTraspasoPendienteRequest request);

    }
}
