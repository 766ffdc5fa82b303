/*
 * Pairs a Cuenta string with a plan item as view-model arguments.
 */
namespace TorteZa.Core.ViewModels
{
    public class PensionDetailViewModelArgs : BaseViewModelArgs
    {
        public string Cuenta { get; set; }
        public PlanPensionesItemViewModel Plan { get; set; }
    }
}
