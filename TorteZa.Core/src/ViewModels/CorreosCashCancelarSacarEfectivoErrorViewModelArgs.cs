using TorteZa.Core.Presenters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// ViewModel arguments for error withdraw cash cancellation fails
    /// </summary>
    public class CorreosCashCancelarSacarEfectivoErrorViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// This flag carries the delivery type so the error screen can tell home delivery from
        /// post-office delivery.
        /// </summary>
        public bool EsEnvioDomicilio { get; set; }
    }
}
