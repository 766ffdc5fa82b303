/*
 * Outcome of finishing an email addition: EstadoFirmaSPA status, message and title, as in
 * FinalizarFirmaSPAResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class AltaEmailFinalizarResponse
    {
        public EstadoFirmaSPA EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
