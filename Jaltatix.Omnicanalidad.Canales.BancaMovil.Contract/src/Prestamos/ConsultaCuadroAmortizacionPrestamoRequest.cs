/*
 * Carries only the loan number, as a string, for the schedule query.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class ConsultaCuadroAmortizacionPrestamoRequest
    {
        public string NumeroPrestamo { get; set; }
    }
}
