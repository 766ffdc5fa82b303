/*
 * Result of leaving a cancellation pending, with only a message and an error flag.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class DejarPendienteAnulacionPagoTasasTributosRecibosResponse
    {
        #region BaseApiResponse

        public string Mensaje { get; set; }
        public bool Error { get; set; }

        #endregion
    }
}
