using MvvmCross.Commands;
using MvvmCross.ViewModels;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Argumentos de entrada para el ViewModel MultiFirmaConfigurarAutorizacionB2BInfoViewModel.
    /// </summary>
    public class MultiFirmaConfigurarAutorizacionB2BInfoViewModelArgs
    {
        /// <summary>
        /// Obtiene o establece la operacion.
        /// </summary>
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }

        /// <summary>
        /// Obtiene o establece si la operacion ha sido firmada previamente o no.
        /// </summary>
        public bool EsOperacionFirmada { get; set; }
    }
}
