/*
 * Product limits: maximum and minimum operation amounts, a per-client maximum, and a maximum
 * duration stored as a decimal.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class ProductoDto
    {
        public decimal ImporteMaximoOperacion { get; set; }
        public decimal ImporteMinimoOperacion { get; set; }
        public decimal ImporteMaximoCliente { get; set; }
        public decimal DuracionMaximaOperacion { get; set; }
    }
}
