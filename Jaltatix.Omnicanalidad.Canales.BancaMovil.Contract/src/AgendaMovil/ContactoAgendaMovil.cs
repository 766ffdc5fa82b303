/*
 * One contact-book entry with a numeric id, identity and phone strings, and an optional
 * last-modified timestamp that stays null when it is not known.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.AgendaMovil
{
    public class ContactoAgendaMovil
    {
        #region Propiedades
        public long Id { get; set; }
        public string Nici { get; set; }
        public string NombreApellidos { get; set; }
        public string Telefono { get; set; }
        public DateTime? FechaUltimaModificacion { get; set; }
        #endregion
    }
}
