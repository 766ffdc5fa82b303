/*
 * Result of finishing a periodic contribution setup: the signature state, plus a message and a
 * title.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class FinalizarAltaAportacionPeriodicaResponse
    {
        public EstadoFirmaPlanEnum EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
