/*
 * Identifies by operation id the CVV lookup whose receipt is requested.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetJustificanteConsultarCvvTarjetaRequest
    {
        public System.Guid IdOperacion { get; set; }
    }
}
