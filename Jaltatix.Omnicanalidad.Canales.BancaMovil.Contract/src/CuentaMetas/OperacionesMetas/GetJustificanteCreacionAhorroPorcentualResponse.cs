/*
 * Receipt for creating a percentage saving: a document name plus the document's content as a byte
 * array.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class GetJustificanteCreacionAhorroPorcentualResponse : BaseApiResponse
    {
        public string NombreDocumento { get; set; }
        public byte[] Justificante { get; set; }
    }
}
