/*
 * Filters the paid receipts of a required account by date range, amount, billing date and concept.
 */
using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados
{
    public class ListadoRecibosPagadosRequest
    {
        [Required]
        public string Cuenta { get; set; }
        /// <summary>
        /// The dates travel as strings, and this type does no parsing or format check on them.
        /// </summary>
        public string FechaInicial { get; set; }
        public string FechaFinal { get; set; }
        public decimal? Importe { get; set; }
        public string FechaFacturacion { get; set; }
        public string Concepto { get; set; }
    }
}
