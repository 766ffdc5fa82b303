/*
 * Holds the EsDental, EsUrgencias and IdEspecialidad input arguments passed to a view model as
 * plain settable properties.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;


namespace TorteZa.Core.ViewModels
{
    public class CuadroMedicoMapaLocalizameViewModelArgs : BaseViewModelArgs
    {
        public bool EsDental { get; set; }
        public bool EsUrgencias { get; set; }

        public int IdEspecialidad { get; set; }
    }
}
