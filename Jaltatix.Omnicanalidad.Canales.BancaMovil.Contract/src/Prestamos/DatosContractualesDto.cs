/*
 * Insurance contract data: a payment form enum, total and partial premium as decimals, and a list
 * of coverages.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class DatosContractualesDto
    {
        public FormaPagoEnum FormaPago { get; set; }
        public decimal PrimaTotal { get; set; }
        public decimal PrimaParcial { get; set; }
        public System.Collections.Generic.List<CoberturaDto> Coberturas { get; set; }
    }
}
