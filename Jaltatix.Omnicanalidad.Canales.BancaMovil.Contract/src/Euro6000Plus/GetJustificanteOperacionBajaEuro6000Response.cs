/*
 * Carries a removal receipt as bytes with its name, plus the BaseApiResponse members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Euro6000Plus
{
    public class GetJustificanteOperacionBajaEuro6000Response : BaseApiResponse
    {
        public byte[] Justificante { get; set; }

        public string NombreJustificante { get; set; }
    }
}
