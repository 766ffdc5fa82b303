/*
 * Reports with a single flag whether an IBD contract exists.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD
{
    public class ExisteContratoIBDResponse
    {
        public bool ExisteContratoIBD { get; set; }
    }
}
