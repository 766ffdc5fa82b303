/*
 * Detail of a card payment-mode change operation. It adds to the signable card detail base an
 * optional minimum amount, the mode as an enum, the operation state, an optional percentage and
 * the holder's name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetDetalleOperacionCambioModalidadPagoTarjetaResponse : DetalleOperacionTarjetaFirmableDto
    {
        public decimal? ImporteMinimo { get; set; }
        public TipoModalidadPagoTarjeta ModalidadPago { get; set; }
        public EstadoOperacionCambioModalidadPagoTarjeta EstadoOperacion { get; set; }
        public int? Porcentaje { get; set; }
        public string Titular { get; set; }
    }
}
