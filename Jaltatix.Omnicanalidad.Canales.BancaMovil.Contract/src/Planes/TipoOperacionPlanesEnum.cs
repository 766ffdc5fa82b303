/*
 * Four operations, 1 to 4, with aliases; value 1 has three names, so converting 1 back to a name
 * is ambiguous.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public enum TipoOperacionPlanesEnum
    {
        AportacionPlan = 1,
        AportacionPeriodica = 2,
        TraspasoEntrePlanes = 3,
        TraspasoExterno = 4,
        TRASPASO_EXTERNO = TraspasoExterno,
        APORTACION = AportacionPlan,
        APORTACION_EXTRAORDINARIA = AportacionPlan,
        TRASPASO = TraspasoEntrePlanes
    }
}
