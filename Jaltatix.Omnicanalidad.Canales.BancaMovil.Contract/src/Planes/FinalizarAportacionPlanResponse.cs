/*
 * Result of finishing a plan contribution: the signature state, plus a message and a title.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class FinalizarAportacionPlanResponse
    {
        public EstadoFirmaPlanEnum EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
