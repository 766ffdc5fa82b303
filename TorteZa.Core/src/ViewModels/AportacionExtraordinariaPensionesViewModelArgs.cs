namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Entry arguments of the one-off pension plan contribution: a preselected plan account, plan
    /// (by code or by its manager's alias) and amount, each optional.
    /// </summary>
    public class AportacionExtraordinariaPensionesViewModelArgs : BaseViewModelArgs
    {
        public string CuentaSeleccionada { get; set; }
        public string PlanPensionesSeleccionado { get; set; }
        public string AliasGestora { get; set; }
        public string ImporteSimulacion { get; set; }
    }
}
