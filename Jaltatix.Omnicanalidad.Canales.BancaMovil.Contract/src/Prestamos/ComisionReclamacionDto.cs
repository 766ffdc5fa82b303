/*
 * Holds a decimal amount range, ImporteDesde to ImporteHasta, together with a Comision figure.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class ComisionReclamacionDto
    {
        public decimal ImporteDesde { get; set; }
        public decimal ImporteHasta { get; set; }
        public decimal Comision { get; set; }
    }
}
