/*
 * Returns the contact emails as a sequence of DatosEmailDto entries.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class GetEmailsContactoResponse
    {
        public IEnumerable<DatosEmailDto> DatosEmails { get; set; }
    }
}
