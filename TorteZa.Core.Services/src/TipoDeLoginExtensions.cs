/*
 * Maps a backend login type to the legacy TipoUsuario value, collapsing several login types onto
 * each legacy kind.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// The legacy user kind of a login type, which the session keeps and some screens still read.
    /// </summary>
    public static class TipoDeLoginExtensions
    {
        [Obsolete]
        public static TipoUsuario ToTipoUsuarioLegacy(this global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin tipoUsuario)
        {
            switch (tipoUsuario)
            {
                // These three login types all become PARTICULAR, so the legacy value cannot tell
                // them apart.
                case global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.Particular:
                case global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.PersonaENoLogada:
                case global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.AceptacionDeClaveOnline:
                    return TipoUsuario.PARTICULAR;
                // Negocio and PersonaYNegocio both give EMPRESA.
                case global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.Negocio:
                case global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.PersonaYNegocio:
                    return TipoUsuario.EMPRESA;
                // Any other login type yields NINGUNO rather than throwing.
                default:
                    return TipoUsuario.NINGUNO;
            }
        }
    }
}
