/*
 * Asks to remove a registration by creator name, product type, IBAN and Pan. No property is marked
 * as required.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Euro6000Plus
{
    public class IniciarOperacionBajaEuro6000PlusRequest
    {
        public string NombreCreador { get; set; }

        public TipoProductoEuro6000 TipoProductoEuro6000 { get; set; }

        public string CuentaIban { get; set; }

        public string Pan { get; set; }
    }
}
