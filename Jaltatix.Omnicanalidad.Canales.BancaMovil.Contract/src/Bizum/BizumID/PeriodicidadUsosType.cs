/*
 * Usage periods HOUR to MONTH are 0 to 3; RenovarPorPeriodosFijos is 4 and PENDIENTE 5.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    public enum PeriodicidadUsosType
    {
        HOUR = 0,
        DAY = 1,
        WEEK = 2,
        MONTH = 3,
        RenovarPorPeriodosFijos,
        PENDIENTE
    }
}
