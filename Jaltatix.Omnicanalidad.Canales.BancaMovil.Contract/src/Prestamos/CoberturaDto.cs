/*
 * One coverage entry, a text description paired with a decimal value.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class CoberturaDto
    {
        public string Descripcion { get; set; }
        public decimal Valor { get; set; }
    }
}
