/*
 * Comparison operators for queries, valued 0 to 6; IGUAL aliases EQ at 0.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public enum TipoOperadorConsulta
    {
        EQ = 0,
        IGUAL = EQ,
        MT = 1,
        LT = 2,
        ME = 3,
        LE = 4,
        NE = 5,
        IN = 6
    }
}
