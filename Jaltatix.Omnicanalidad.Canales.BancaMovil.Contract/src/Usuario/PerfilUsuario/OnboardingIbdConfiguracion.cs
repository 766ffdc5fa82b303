/*
 * Tracks a banner display counter and whether an Ibd contract is held.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario
{
    public class OnboardingIbdConfiguracion
    {
        public int CountShowBanner { get; set; }
        public bool TieneContratoIbd { get; set; }
    }
}
