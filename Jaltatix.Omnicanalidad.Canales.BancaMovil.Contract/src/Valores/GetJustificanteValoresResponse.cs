/*
 * Returns the receipt's name and raw bytes with inherited rejection fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores
{
    public class GetJustificanteValoresResponse : BaseApiResponse
    {
        public string Nombre { get; set; }
        public byte[] Justificante { get; set; }
    }
}
