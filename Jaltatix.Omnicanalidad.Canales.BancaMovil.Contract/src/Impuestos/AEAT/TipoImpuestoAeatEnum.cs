/*
 * One-letter tax codes 0-6, and NotDefined, which is implicitly 7.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AEAT
{
    public enum TipoImpuestoAeatEnum
    {
        A = 0,
        D = 1,
        E = 2,
        L = 3,
        T = 4,
        Z = 5,
        S = 6,
        NotDefined
    }
}
