/*
 * Adds a title, a message and the receipt as raw bytes to BaseFirmaResponse; nothing here makes
 * sure the receipt is set.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public class FinalizarOperacionCancelarMultiplesDomiciliacionesResponse : BaseFirmaResponse
    {
        public string Titulo { get; set; }

        public string Mensaje { get; set; }

        public byte[] Justificante { get; set; }
    }
}
