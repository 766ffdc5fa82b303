/*
 * Returns the dental pre-contract as raw bytes together with its file name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    public class GetPrecontratoSeguroDentalResponse : BaseApiResponse
    {
        public string NombreDocumento { get; set; } = default!;
        public byte[] Documento { get; set; } = default!;
    }
}
