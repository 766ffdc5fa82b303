/*
 * Wraps the contacts to save as an IEnumerable, which may be null or a lazily evaluated sequence.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContactosFrecuentes
{
    public class GuardarContactosFrecuentesBizumRequest
    {
        public IEnumerable<GuardarContactosFrecuentesBizum> ContactosFrecuentes { get; set; }
    }
}
