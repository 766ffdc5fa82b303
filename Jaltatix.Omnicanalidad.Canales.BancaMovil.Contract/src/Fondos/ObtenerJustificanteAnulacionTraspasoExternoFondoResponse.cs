/*
 * Receipt for an external transfer cancellation, returned as a name and raw bytes on
 * BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class ObtenerJustificanteAnulacionTraspasoExternoFondoResponse: BaseApiResponse
    {
        public string Nombre { get; set; }
        public byte[] Justificante { get; set; }
    }
}
