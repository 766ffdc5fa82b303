/*
 * Obsolete contact request whose one flag selected extended data; compiling code that uses it
 * raises a warning.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    [Obsolete("Usar GetDatosContactoExtendido o GetDatosUsuario")]
    public class GetDatosContactoRequest
    {
        public bool IncluirDatosExtendidos { get; set; }
    }
}
