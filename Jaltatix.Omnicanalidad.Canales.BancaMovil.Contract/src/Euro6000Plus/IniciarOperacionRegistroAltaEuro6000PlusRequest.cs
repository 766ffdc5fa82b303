/*
 * Asks to register a product by creator name, product type, Pan and IBAN. Nothing is validated
 * here.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Euro6000Plus
{
    public class IniciarOperacionRegistroAltaEuro6000PlusRequest
    {
        public string NombreCreador { get; set; }

        public TipoProductoEuro6000 TipoProductoEuro6000 { get; set; }

        public string Pan { get; set; }

        public string CuentaIban { get; set; }
    }
}
