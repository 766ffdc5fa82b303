/*
 * Adds IdTransaccionExtremoAExtremo to the fields inherited from BeneficiarioOperacionDto and
 * changes nothing else.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    public class BeneficiarioBizumConfirmarSolicitud : BeneficiarioOperacionDto
    {
        public string IdTransaccionExtremoAExtremo { get; set; }
    }
}
