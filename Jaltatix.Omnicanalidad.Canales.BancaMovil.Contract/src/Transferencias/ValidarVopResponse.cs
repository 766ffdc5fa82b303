/*
 * VerificationOfPayee check result. It holds the outcome and its description, the name registered
 * at the receiving entity and an IdVop, over BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ValidarVopResponse : BaseApiResponse
    {
        public VerificationOfPayeeResult ResultVOP { get; set; }

        public string ResultDescripcionVOP { get; set; }

        public string NombreRegistradoEntidadDestinataria { get; set; }

        public string IdVop { get; set; }
    }
}
