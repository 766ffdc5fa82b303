/*
 * Product section kinds 0-2.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos
{
    public enum TipoSeccionEnum
    {
        ProductosTecnologicos = 0,
        Descuentos = 1,
        Entradas = 2
    }
}
