/*
 * NORMAL takes the implicit 2; Activo repeats the 0 of A.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public enum TipoSituacionPlanEnum
    {
        A = 0,
        P = 1,
        NORMAL,
        Activo = A
    }
}
