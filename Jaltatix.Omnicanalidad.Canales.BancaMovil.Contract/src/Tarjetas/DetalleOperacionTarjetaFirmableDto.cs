/*
 * Extends the card operation detail base with signing data in DatosFirma.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class DetalleOperacionTarjetaFirmableDto : DetalleOperacionTarjetaBaseDto
    {
        public DatosFirma DatosFirma { get; set; }
    }
}
