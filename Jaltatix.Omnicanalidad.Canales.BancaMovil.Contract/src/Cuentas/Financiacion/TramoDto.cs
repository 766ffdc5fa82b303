using System;
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion
{
    /// <summary>
    /// One instalment of the financing plan, with its amount, currency, date and length in days.
    /// </summary>
    public class TramoDto
    {
        /// <summary>
        /// Importe del tramo
        /// </summary>
        public decimal Importe { get; set; }
        
        /// <summary>
        /// Moneda en la que se muestra el tramo
        /// </summary>
        public string Moneda { get; set; }
        
        /// <summary>
        /// Fecha del tramo
        /// </summary>
        public DateTime Fecha { get; set; }
        
        /// <summary>
        /// Número de días del tramo
        /// </summary>
        public int Dias { get; set; }   
    }
}
