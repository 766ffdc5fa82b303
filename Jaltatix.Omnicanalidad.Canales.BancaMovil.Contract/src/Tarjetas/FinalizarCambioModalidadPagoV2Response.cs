/*
 * Result of finishing a V2 payment-mode change. It holds the mode as text, an optional percentage,
 * an optional fixed amount, optional interest-rate and TAE figures, and a title, message and error
 * flag. The nullable members can be left null when they do not apply to the chosen mode.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class FinalizarCambioModalidadPagoV2Response
    {
        public string ModalidadPago { get; set; }
        public int? Porcentaje { get; set; }
        public int? ImporteFijo { get; set; }
        public decimal? TipoInteres { get; set; }
        public decimal? Tae { get; set; }
        public string Titulo { get; set; }
        public string Mensaje { get; set; }
        public bool Error { get; set; }
    }
}
