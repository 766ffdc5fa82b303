/*
 * Outcome of finishing email changes: an EstadoFirmaSPA status, a message and a title.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class ModificarEmailFinalizarResponse
    {
        public EstadoFirmaSPA EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
