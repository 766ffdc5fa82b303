/*
 * Query criteria codes with non-contiguous values; FILTROESTADOGLOBAL aliases STAT at 9.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public enum TipoCriterioConsulta
    {
        STAT = 9,
        FILTROESTADOGLOBAL = STAT,
        RFOP = 10,
        RFPL = 14
    }
}
