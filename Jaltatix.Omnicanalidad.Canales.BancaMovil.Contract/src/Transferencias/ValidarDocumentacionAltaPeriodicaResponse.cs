/*
 * Flags whether validating the periodic-transfer setup documentation produced an error.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ValidarDocumentacionAltaPeriodicaResponse
    {
        public bool EsErrorValidacionDocumentacion { get; set; }
    }
}
