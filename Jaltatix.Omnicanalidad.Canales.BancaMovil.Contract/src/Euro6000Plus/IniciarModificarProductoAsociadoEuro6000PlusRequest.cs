/*
 * Asks to change the linked product. Its names are TipoProducto, IbanCuenta and PanTarjeta, not
 * the names used by the removal and registration requests.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Euro6000Plus
{
    public class IniciarModificarProductoAsociadoEuro6000PlusRequest
    {
        public string NombreCreador { get; set; }

        public TipoProductoEuro6000 TipoProducto { get; set; }

        public string IbanCuenta { get; set; }

        public string PanTarjeta { get; set; }
    }
}
