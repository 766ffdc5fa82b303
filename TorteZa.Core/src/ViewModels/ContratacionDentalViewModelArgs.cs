/*
 * Argument type that carries the dental insurance data object into a contract view model.
 */
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionDentalViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosDentalItemViewModel DatosSeguroDental { get; set; }
    }
}
