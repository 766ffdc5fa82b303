/*
 * Asks for a VerificationOfPayee check on a payee's IBAN and name, with an optional operation
 * type.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ValidarVopRequest
    {
        public string IbanBeneficiario { get; set; }
        public string NombreBeneficiario { get; set; }
        public TipoOperacionVop? TipoOperacion { get; set; }
    }
}
