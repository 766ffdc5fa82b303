/*
 * AportacionPlanEmpleo is 1 and Suscripcion 2; no member holds 0.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas
{
    public enum TipoOperacionPlanEmpleo
    {
        AportacionPlanEmpleo = 1,
        Suscripcion
    }
}
