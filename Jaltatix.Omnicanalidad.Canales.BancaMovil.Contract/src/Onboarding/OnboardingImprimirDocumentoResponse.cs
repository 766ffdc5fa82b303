/*
 * Returns the requested document as a byte array alongside the inherited BaseApiResponse members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    public class OnboardingImprimirDocumentoResponse : BaseApiResponse
    {
        public byte[] DocumentoPDF { get; set; }
    }
}
