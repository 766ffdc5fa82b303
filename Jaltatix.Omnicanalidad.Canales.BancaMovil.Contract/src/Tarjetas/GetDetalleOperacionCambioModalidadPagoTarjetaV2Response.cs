/*
 * V2 detail of a card payment-mode change. Member for member it matches
 * GetDetalleOperacionCambioModalidadPagoTarjetaResponse, and both build on the signable card
 * detail base, so a change to one does not carry over to the other.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetDetalleOperacionCambioModalidadPagoTarjetaV2Response : DetalleOperacionTarjetaFirmableDto
    {
        public decimal? ImporteMinimo { get; set; }
        public TipoModalidadPagoTarjeta ModalidadPago { get; set; }
        public EstadoOperacionCambioModalidadPagoTarjeta EstadoOperacion { get; set; }
        public int? Porcentaje { get; set; }
        public string Titular { get; set; }
    }
}
