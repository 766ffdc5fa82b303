/*
 * Gives the leasing detail as the shared Anexo, Detalle and Encabezado parts plus the product
 * type, on top of BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Financiacion.Leasing
{
    public class ObtenerDetalleProductoLeasingResponse : BaseApiResponse
    {
        public Anexo Anexo { get; set; }

        public Detalle Detalle { get; set; }

        public Encabezado Encabezado { get; set; }

        public TipoProductoFinanciacion TipoProductoFinanciacion { get; set; }
    }
}
