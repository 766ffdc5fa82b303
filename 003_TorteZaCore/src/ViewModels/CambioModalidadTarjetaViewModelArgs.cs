using TorteZa.Core.CustomScreenResult;
using TorteZa.Core.Enums;
using TorteZa.Core.Extensions;
using TorteZa.Core.Logging;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.Imprescindible;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the card repayment mode change flow; carries which card the customer picked.
    /// </summary>
    public class CambioModalidadTarjetaViewModelArgs : BaseViewModelArgs
    {
        public string TarjetaSeleccionada { get; set; }
    }
}
