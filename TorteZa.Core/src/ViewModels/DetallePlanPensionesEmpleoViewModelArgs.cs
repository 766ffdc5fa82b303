/*
 * Holds an optional account string and an optional plan card item as view-model input.
 */
namespace TorteZa.Core.ViewModels
{
    public class DetallePlanPensionesEmpleoViewModelArgs : BaseViewModelArgs
    {
        public string? Cuenta { get; set; }
        public PlanPensionesEmpleoItemCard? Plan { get; set; }
    }
}
