/*
 * Returns the pre-contract document as raw bytes together with its file name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion
{
    public class GetPrecontratoSeguroDecesosResponse:BaseApiResponse
    {
        public string NombreDocumento { get; set; } = default!;
        public byte[] Documento { get; set; } = default!;
    }
}
