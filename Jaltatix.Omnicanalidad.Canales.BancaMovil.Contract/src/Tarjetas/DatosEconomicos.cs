/*
 * Carries a card's Pan, an optional credit balance and its payment mode as plain text.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class DatosEconomicos
    {
        public string Pan { get; set; }
        public decimal? SaldoCredito { get; set; }
        public string ModalidadPago { get; set; }
    }
}
