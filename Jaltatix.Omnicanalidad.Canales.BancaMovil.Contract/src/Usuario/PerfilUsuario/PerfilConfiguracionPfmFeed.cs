/*
 * Feed settings for an account: excluded and visible flags.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario
{
    public class PerfilConfiguracionPfmFeed
    {
        public bool Excluido { get; set; }
        public bool Visible { get; set; }
    }
}
