/*
 * Wizard arguments carrying the home-insurance data for the budget step.
 */
namespace TorteZa.Core.ViewModels
{
    public class SimulacionHogarPresupuestoViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosHogarItemViewModel DatosSeguroHogar { get; set; }
    }
}
