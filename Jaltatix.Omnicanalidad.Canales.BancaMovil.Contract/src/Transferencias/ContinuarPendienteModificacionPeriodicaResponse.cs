/*
 * Result of resuming a pending periodic-transfer change: a signing URL, an error flag and a
 * message.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ContinuarPendienteModificacionPeriodicaResponse
    {
        public string UrlFirma { get; set; }

        public bool Error { get; set; }

        public string Mensaje { get; set; }
    }
}
