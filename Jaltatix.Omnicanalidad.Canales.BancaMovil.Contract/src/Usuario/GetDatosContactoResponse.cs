using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    /// <summary>
    /// Usar GetDatosUsuarioResponse en su lugar
    /// </summary>
    [Obsolete("Usar GetDatosContactoExtendido o GetDatosUsuario")]
    public class GetDatosContactoResponse
    {
        /// <summary>
        /// Obsolete response; keep it only for callers not yet moved.
        /// </summary>
        public DatosContacto DatosContacto { get; set; }

    }
}
