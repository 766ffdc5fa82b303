/*
 * Finishing a payment-mode change returns the mode as text, an optional whole-number percentage
 * and fixed amount, and optional decimal TipoInteres and Tae rates.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class CambiarModalidadPagoFinalizarResponse : BaseApiResponse
    {
        public string ModalidadPago { get; set; }
        public int? Porcentaje { get; set; }
        public int? ImporteFijo { get; set; }
        public decimal? TipoInteres { get; set; }
        public decimal? Tae { get; set; }
    }
}
