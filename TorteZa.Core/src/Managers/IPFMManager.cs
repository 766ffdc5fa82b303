/*
 * Contract for working with single PFM transactions. It covers logging in, loading movement
 * details, confirming, changing or splitting a category, deleting a transaction, and attaching
 * comments and tags.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.Managers
{
    public interface IPFMManager
    {
        Task LogInPfm();

        Task<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.MovimientoDetalleResponse> MovimientoDetalleTalvotix(string talvotixPfmId);
        /// <summary>
        /// It returns the same response type as the previous method but takes the id of a movement
        /// from another bank.
        /// </summary>
        Task<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.MovimientoDetalleResponse> MovimientoDetalleOtroBanco(string pfmId);
        Task<PFMTransaccion> TransaccionConfirmarCategoria(PFMTransaccion transaccion);
        Task<PFMTransaccion> TransaccionModificarCategoria(PFMTransaccion transaccion, PFMCategoria categoria);
        /// <summary>
        /// A list is returned because splitting turns one transaction into several.
        /// </summary>
        Task<List<PFMTransaccion>> TransaccionDividir(PFMTransaccion transaccion, PFMCategoria categoria, double cantidad);
        Task TransaccionEliminar(PFMTransaccion transaccion);
        
        /// <summary>
        /// The combined call reports success as a bool, while the separate comment and tag calls
        /// return a plain Task.
        /// </summary>
        Task<bool> ConfirmarComentarioYEtiquetas(PFMTransaccion transaccion, string comentario, string[] etiquetas);
        Task ConfirmarComentario(PFMTransaccion transaccion, string comentario);
        Task ConfirmarEtiquetas(PFMTransaccion transaccion, IEnumerable<string> etiquetas);
        Task<List<PFMEtiqueta>> EtiquetasRecomendadas();
        Task ReloadTransacciones(Movimiento movimiento, bool otroBanco);
    }
}
