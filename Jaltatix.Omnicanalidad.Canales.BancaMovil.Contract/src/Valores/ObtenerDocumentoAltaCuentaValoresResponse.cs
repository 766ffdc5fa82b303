/*
 * Returns a named account-opening document as raw bytes, with inherited rejection fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores
{
    public class ObtenerDocumentoAltaCuentaValoresResponse : BaseApiResponse
    {
        public string Nombre { get; set; }
        public byte[] Documento { get; set; }
    } 
}
