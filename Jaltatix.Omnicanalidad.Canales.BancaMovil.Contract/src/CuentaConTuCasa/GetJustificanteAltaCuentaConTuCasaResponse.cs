/*
 * Response returning a receipt document as raw bytes together with its file name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaConTuCasa
{
    public class GetJustificanteAltaCuentaConTuCasaResponse : BaseApiResponse
    {
        public string NombreDocumento { get; set; }
        public byte[] Justificante { get; set; }
    }
}
