/*
 * Request that starts an add operation, carrying the contact's full name and phone number.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.AgendaMovil
{
    public class IniciarOperacionAltaAgendaMovilRequest
    {
        #region Propiedades
        public string NombreApellidos { get; set; }
        public string Telefono { get; set; }
        #endregion
    }
}
