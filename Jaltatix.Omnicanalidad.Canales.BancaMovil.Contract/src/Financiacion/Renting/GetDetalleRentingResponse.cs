/*
 * Has the same shape as the leasing detail: Anexo, Detalle, Encabezado and the product type, so
 * both products share the Financiacion part types.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Financiacion.Renting
{
    public class GetDetalleRentingResponse : BaseApiResponse
    {
        public Anexo Anexo { get; set; }

        public Detalle Detalle { get; set; }

        public Encabezado Encabezado { get; set; }

        public TipoProductoFinanciacion TipoProductoFinanciacion { get; set; }
    }
}
