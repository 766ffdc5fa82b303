/*
 * Request that starts a removal, naming the contact by its numeric Id together with its name and
 * phone.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.AgendaMovil
{
    public class IniciarOperacionBajaAgendaMovilRequest
    {
        #region Propiedades
        public long Id { get; set; }
        public string NombreApellidos { get; set; }
        public string Telefono { get; set; }
        #endregion
    }
}
