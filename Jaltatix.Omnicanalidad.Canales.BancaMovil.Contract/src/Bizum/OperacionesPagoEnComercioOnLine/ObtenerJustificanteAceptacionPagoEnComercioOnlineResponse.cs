/*
 * Receipt bytes like the other receipt responses, but the file name property is NombreJustificante
 * rather than NombreDocumento.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.OperacionesPagoEnComercioOnLine
{
    public class ObtenerJustificanteAceptacionPagoEnComercioOnlineResponse : BaseApiResponse
    {
        public byte[] Justificante { get; set; }
        public string NombreJustificante { get; set; }
    }
}
