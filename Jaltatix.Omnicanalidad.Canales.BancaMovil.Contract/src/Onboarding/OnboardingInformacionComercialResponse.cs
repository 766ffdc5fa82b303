/*
 * Carries the commercial offer text, the process text and two promotional video values as strings;
 * nothing here constrains their format.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    public class OnboardingInformacionComercialResponse
    {
        public string OfertaComercial { get; set; }
        public string Proceso { get; set; }
        public string VideoPromocional { get; set; }
        public string VideoPromocionalNuevaApp { get; set; }
    }
}
