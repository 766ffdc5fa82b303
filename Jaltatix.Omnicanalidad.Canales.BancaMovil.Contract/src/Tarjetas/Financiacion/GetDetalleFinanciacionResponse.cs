/*
 * Wraps one DetalleFinanciacion under the name DetalleOperacionFinanciacion.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion
{
    public class GetDetalleFinanciacionResponse : BaseApiResponse
    {
        public DetalleFinanciacion DetalleOperacionFinanciacion { get; set; }
    }
}
