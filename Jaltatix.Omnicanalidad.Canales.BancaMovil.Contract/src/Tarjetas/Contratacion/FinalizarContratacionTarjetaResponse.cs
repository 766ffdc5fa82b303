/*
 * Contracting completion result: extra card data, signature state and a titled message over
 * BaseFirmaResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion
{
    public class FinalizarContratacionTarjetaResponse : BaseFirmaResponse
    {
        public DatosExtrasContratacionTarjeta DatosExtras { get; set; }
        public EstadoFirmaContratacionTarjeta EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
