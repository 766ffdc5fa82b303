/*
 * One stored contact with a long identifier, name, phone, and creation and modification times as
 * non-nullable DateTime values.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContactosFrecuentes
{
    public class ContactosFrecuentesBizum
    {
        public long IdContacto { get; set; }

        public string Nombre { get; set; }

        public string Telefono { get; set; }

        public DateTime FechaCreacion { get; set; }

        public DateTime FechaModificacion { get; set; }
    }
}
