/*
 * Wraps one DetalleCancelarFinanciacion, which may be null, over BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion
{
    public class GetDetalleCancelarFinanciacionResponse : BaseApiResponse
    {
        public DetalleCancelarFinanciacion DetalleCancelarFinanciacion { get; set; }
    }
}
