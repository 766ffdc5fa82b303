/*
 * Result of leaving a periodic-transfer change pending: an error flag, a message and an optional
 * authorisation-error flag.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class DejarPendienteModificacionPeriodicaResponse
    {
        public bool Error { get;set; }

        public string Mensaje { get; set; }

        public bool? ErrorAutorizacion { get; set; }
    }
}
