/*
 * IBAN validation result: the IBAN with a validity flag and a SEPA flag.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ValidarIbanResponse
    {
        public string Iban { get; set; }
        public bool IsValid { get; set; }
        public bool IsSepa { get; set; }
    }
}
