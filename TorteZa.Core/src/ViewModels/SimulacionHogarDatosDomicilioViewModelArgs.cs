/*
 * Input for the address-details step of the home simulation, carrying optional home-insurance data
 * under the plural name DatosSegurosHogar.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Plugin.Messenger;
using System.ComponentModel.DataAnnotations;


namespace TorteZa.Core.ViewModels
{
    public class SimulacionHogarDatosDomicilioViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosHogarItemViewModel? DatosSegurosHogar { get; set; }

        public SimulacionHogarDatosDomicilioViewModelArgs() { }
    }
}
