/*
 * Result of finishing a contribution cancellation: the signature state, plus a message and a
 * title.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class FinalizarAnularAportacionPlanResponse
    {
        public EstadoFirmaPlanEnum EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
