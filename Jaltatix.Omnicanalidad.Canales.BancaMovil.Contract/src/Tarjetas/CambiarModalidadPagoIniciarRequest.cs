/*
 * Starts a payment-mode change with an enum mode, an optional whole-number percentage and an
 * optional decimal minimum amount.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class CambiarModalidadPagoIniciarRequest
    {
        public string NombreCreador { get; set; }
        public ModificarModalidadEnum ModalidadPago { get; set; }
        public int? Porcentaje { get; set; }
        /// <summary>
        /// The matching response reports an int ImporteFijo rather than a decimal, so amounts with
        /// cents are not echoed back as sent.
        /// </summary>
        public decimal? ImporteMinimo { get; set; }
    }
}
