/*
 * Result of one loan simulation, keyed by the IdSimulacion string. It holds the monthly fee,
 * rates, linked IBAN, amount, total and the number of terms as an int.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class DatosSimulacionDto
    {
        public string IdSimulacion { get; set; }
        public decimal CuotaMensual { get; set; }
        public decimal TipoInteres { get; set; }
        public decimal Tae { get; set; }
        public string CuentaIbanAsociada { get; set; }
        public decimal Importe { get; set; }
        public int Plazos { get; set; }
        public decimal Total { get; set; }
    }
}
