/*
 * Arguments for the car insurance summary step, carrying the insurance data item forward.
 */
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionSeguroAutoResumenViewModelArgs : BaseViewModelArgs
    {
        public DatosSeguroAutoItemViewModel DatosSeguroAuto { get; set; }
    }
}
