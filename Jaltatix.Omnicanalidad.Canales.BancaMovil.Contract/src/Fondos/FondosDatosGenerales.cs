using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Current valuation and minimum amounts. Only ImporteMinimoSuscripcion is non-nullable and
    /// defaults to zero.
    /// </summary>
    public class FondosDatosGenerales
    {
        /// <summary>
        /// Es el valor liquidativo del fondo en el día de hoy, en caso de que la hora sea superior a la regla de corte, el valor será del dia mañana
        /// </summary>
        public decimal? ValorLiquidativo { get; set; }
        /// <summary>
        /// Este dato suele estar informado ya que día a día el valor liquidativo de los fondos va variando.
        /// </summary>
        public DateTime? FechaCotizacion { get; set; }
        /// <summary>
        /// Inversión mínima para poder aportar al fondo 
        /// </summary>
        public decimal ImporteMinimoSuscripcion { get; set; }
        /// <summary>
        /// Inversión mínima inicial para la suscripción del fondo
        /// </summary>
        public decimal? ImporteMinimoSuscripcionInicial { get; set; }
        /// <summary>
        /// Inversión mínima para poder reembolsar el importe del fondo por CUO
        /// </summary>
        public decimal? ImporteMinimoReembolso { get; set; }
        /// <summary>
        /// Saldo mínimo que debe mantenerse 
        /// </summary>
        public decimal? SaldoMinimoMantener { get; set; }
    }
}
