/*
 * Returns the dental receipt as raw bytes together with its file name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    public class GetJustificanteSeguroDentalResponse : BaseApiResponse
    {
        public byte[] Justificante { get; set; } = default!;
        public string Nombre { get; set; } = default!;
    }
}
