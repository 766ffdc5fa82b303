/*
 * Same shape as GuardarContactosFrecuentesBizumResponse: an IEnumerable of
 * ContactosFrecuentesBizum on top of BaseApiResponse.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContactosFrecuentes
{
    public class ObtenerContactosFrecuentesBizumResponse : BaseApiResponse
    {
        public IEnumerable<ContactosFrecuentesBizum> ContactosFrecuentes { get; set; }
    }
}
