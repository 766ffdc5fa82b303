/*
 * Sort direction for operation listings: Asc is 0, the default, Desc 1.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public enum OrdenacionOperacionesBizum
    {
        Asc = 0,
        Desc = 1
    }
}
