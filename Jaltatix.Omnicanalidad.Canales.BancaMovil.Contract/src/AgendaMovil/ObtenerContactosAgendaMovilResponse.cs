/*
 * Response returning the contact list. ListadoContacto is a plain List and is null if it is never
 * assigned.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.AgendaMovil
{
    public class ObtenerContactosAgendaMovilResponse: BaseApiResponse
    {
        #region Propiedades
        public List<ContactoAgendaMovil> ListadoContacto { get; set; }
        #endregion
    }
}
