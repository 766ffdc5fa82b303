/*
 * Result of finishing a signature step: an EstadoFirmaSPA status plus title and message text.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract
{
    public class FinalizarFirmaSPAResponse
    {
        public EstadoFirmaSPA EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
