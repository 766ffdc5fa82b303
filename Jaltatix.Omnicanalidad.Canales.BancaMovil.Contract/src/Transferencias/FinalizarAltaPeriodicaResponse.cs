/*
 * Result of finishing a periodic-transfer setup: a pending-signature flag and a title, over
 * BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class FinalizarAltaPeriodicaResponse : BaseApiResponse
    {
        public bool PendienteFirma { get; set; }
        public string Titulo { get; set; }
    }
}
