/*
 * Starts one or more email changes; Emails is a public field, not a property.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class ModificarEmailIniciarRequest
    {
        public IEnumerable<ModificacionEmailDto> Emails;
    }
}
