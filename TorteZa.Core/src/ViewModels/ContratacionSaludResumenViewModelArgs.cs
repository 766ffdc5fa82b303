/*
 * Navigation argument type that adds one DatosSeguroSalud item property to the members inherited
 * from BaseViewModelArgs.
 */
using TorteZa.Core.JaltatixManagers.Seguros.Salud;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionSaludResumenViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosSaludItemViewModel DatosSeguroSalud { get; set; }
    }
}
