/*
 * Outcome of finishing a contact-phone change: EstadoFirma status, message and title.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class FinalizarModificacionTelefonoContactoResponse
    {
        public EstadoFirma EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
