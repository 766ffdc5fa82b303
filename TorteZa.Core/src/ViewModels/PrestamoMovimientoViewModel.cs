using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Prestamos.Parcial;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using System;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Clase para representar un movimiento de préstamo en la interfaz de usuario
    /// </summary>
    public class PrestamoMovimientoViewModel
    {
        /// <summary>
        /// Constructor del ViewModel de movimiento de préstamo
        /// </summary>
        /// <param name="movimiento">Movimiento del préstamo</param>
        public PrestamoMovimientoViewModel(MovimientoPrestamoDto movimiento)
        {
            this.FechaVencimiento = movimiento.FechaVencimiento;
            this.FechaOperacion = movimiento.FechaOperacion;
            this.FechaValor = movimiento.FechaValor;
            this.Concepto = movimiento.Concepto;
            // Only the currency code "EUR" is swapped for the € sign; any other code, including
            // null or an empty string, is passed through as the display symbol. Importe is turned
            // into a double for AmountViewModel, so values beyond double precision lose digits on
            // screen.
            this.Importe = new AmountViewModel(Convert.ToDouble(movimiento.Importe), movimiento.Moneda == "EUR" ? "€" : movimiento.Moneda);
            // Saldo keeps the decimal balance after this movement without conversion, unlike
            // Importe.
            this.Saldo = movimiento.SaldoPosterior;
            // Moneda keeps the raw currency code even when Importe shows the € sign, so code that
            // needs the original code should read this property.
            this.Moneda = movimiento.Moneda;
        }

        /// <summary>
        /// Fecha de vencimiento del movimiento
        /// </summary>
        public DateTime? FechaVencimiento { get; set; }

        /// <summary>
        /// Fecha de operación del movimiento
        /// </summary>
        public DateTime? FechaOperacion { get; set; }

        /// <summary>
        /// Fecha valor del movimiento
        /// </summary>
        public DateTime? FechaValor { get; set; }

        /// <summary>
        /// Tipo de movimiento
        /// </summary>
        public string Tipo { get; set; }

        /// <summary>
        /// Concepto del movimiento
        /// </summary>
        public string Concepto { get; set; }

        /// <summary>
        /// Importe del movimiento
        /// </summary>
        public AmountViewModel Importe { get; set; }

        /// <summary>
        /// Saldo posterior del préstamo
        /// </summary>
        public decimal Saldo { get; set; }

        /// <summary>
        /// Moneda del préstamo
        /// </summary>
        public string Moneda { get; set; }
    }
}
