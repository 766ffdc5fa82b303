/*
 * Names the loan for the situation query by the NumeroPrestamo string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class ObtenerSituacionPrestamoRequest
    {
        public string NumeroPrestamo { get; set; }
    }
}
