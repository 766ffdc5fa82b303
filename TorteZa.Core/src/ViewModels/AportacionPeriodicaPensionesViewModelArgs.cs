
/*
 * Holds the selected account and pension plan, as strings, for navigation arguments.
 */
namespace TorteZa.Core.ViewModels
{
    public class AportacionPeriodicaPensionesViewModelArgs : BaseViewModelArgs
    {
        public string CuentaSeleccionada { get; set; }
        public string PlanPensionesSeleccionado { get; set; }
    }
}
