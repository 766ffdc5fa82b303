/*
 * An external pension plan: entity, a guarantee marker kept as a string, and the manager, plan and
 * fund names. It also holds DGS numbers for plan, fund and manager, NIF values for fund and
 * manager, and a CCC for the fund.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class PlanPensionExternoDto
    {
        public string Entidad { get; set; }
        public string Garantizado { get; set; }
        public string NombreGestora { get; set; }
        public string NombrePlan { get; set; }
        public string NumeroDGSPlan { get; set; }
        public string NumeroDGSFondoPensiones { get; set; }
        public string NifFondo { get; set; }
        public string CCCFondo { get; set; }
        public string NombreFondoPlan { get; set; }
        public string NumeroDGSGestora { get; set; }
        public string NifGestora { get; set; }
    }
}
