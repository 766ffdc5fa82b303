namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    /// <summary>
    /// PlanPensiones is 0 and therefore the default when nothing is set.
    /// </summary>
    public enum TipoPlanOrigenEnum
    {
        //Plan de pensiones
        PlanPensiones = 0,

        //Plan de pensiones de empleo
        PPA = 1,
        Ppa = PPA,
        EXTERNO_PLAN_INDIVIDUAL = PlanPensiones
    }
}
