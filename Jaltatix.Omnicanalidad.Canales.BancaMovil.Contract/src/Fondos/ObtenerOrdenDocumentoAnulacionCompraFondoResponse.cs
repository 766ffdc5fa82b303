/*
 * Order document for a purchase cancellation, returned as a file name and raw bytes.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class ObtenerOrdenDocumentoAnulacionCompraFondoResponse: BaseApiResponse
    {
        public string NombreDocumento { get; set; }
        public byte[] Documento { get; set; }
    }
}
