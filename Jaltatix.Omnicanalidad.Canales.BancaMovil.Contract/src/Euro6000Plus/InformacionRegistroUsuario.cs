/*
 * Records which Euro6000 product type is registered, with the IBAN and Pan linked to it.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Euro6000Plus
{
    public class InformacionRegistroUsuario
    {
        public TipoProductoEuro6000 TipoProductoRegistrado { get; set; }

        public string CuentaIban { get; set; }

        public string Pan { get; set; }
    }
}
