/*
 * Navigation arguments carrying an optional DatosSegurosDecesosItemViewModel to a view model.
 */
namespace TorteZa.Core.ViewModels
{
    public class SimulacionDecesosPresupuestoViewModelArgs : BaseViewModelArgs
    {

        public DatosSegurosDecesosItemViewModel? DatosSeguroDecesos { get; set; }

    }
}
