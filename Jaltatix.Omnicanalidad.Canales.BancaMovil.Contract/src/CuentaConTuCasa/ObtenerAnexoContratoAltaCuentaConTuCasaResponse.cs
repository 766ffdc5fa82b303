/*
 * Response returning a contract annex as raw bytes with its document name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaConTuCasa
{
    public class ObtenerAnexoContratoAltaCuentaConTuCasaResponse : BaseApiResponse
    {
        public string NombreDocumento { get; set; }

        public byte[] Anexo { get; set; }
    }
}
