/*
 * Identifies the loan for a situation query by a single string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class ConsultaSituacionPrestamoRequest
    {
        public string Prestamo { get; set; }
    }
}
