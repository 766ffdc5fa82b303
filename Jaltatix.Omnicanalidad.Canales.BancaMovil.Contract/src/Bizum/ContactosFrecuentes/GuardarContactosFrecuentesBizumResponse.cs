/*
 * Returns saved contacts as full ContactosFrecuentesBizum records, so identifiers and timestamps
 * come back with name and phone.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContactosFrecuentes
{
    public class GuardarContactosFrecuentesBizumResponse : BaseApiResponse
    {
        public IEnumerable<ContactosFrecuentesBizum> ContactosFrecuentes { get; set; }
    }
}
