/*
 * Product kinds 0-2; LiquidaTasaA follows implicitly as 3.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Euro6000Plus
{
    public enum TipoProductoEuro6000
    {
        NoDefinido = 0,
        Cuenta = 1,
        Tarjeta = 2,
        LiquidaTasaA
    }
}
