/*
 * Carries a plan code, account strings, an operable flag and a list of plan cards; only Planes
 * restricts its setter to this assembly.
 */
namespace TorteZa.Core.ViewModels
{
    public class PlanesPensionesEmpleoViewModelArgs : BaseViewModelArgs
    {
        public string CodigoPlan { get; set; }

        public System.Collections.Generic.IList<PlanPensionesEmpleoItemCard> Planes { get; internal set; }

        public string Cuenta { get; set; }

        public string CuentaCargo { get; set; }

        public string Titular { get; set; }

        public bool EsOperable { get; set; }
    }
}
