/*
 * Request that starts an edit. Id selects the existing contact, and the two strings carry its name
 * and phone values.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.AgendaMovil
{
    public class IniciarOperacionModificacionAgendaMovilRequest
    {
        #region Propiedades
        public long Id { get; set; }
        public string NombreApellidos { get; set; }
        public string Telefono { get; set; }
        #endregion
    }
}
