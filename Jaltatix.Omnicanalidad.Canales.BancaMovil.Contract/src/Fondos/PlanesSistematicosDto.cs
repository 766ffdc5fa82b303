/*
 * Holds one systematic plan on a fund account as settable properties with no logic; periodicity,
 * growth indicator, type, situation and suspension kind are enums, and three flags mark pending
 * changes.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Data exchanged by the call that names it.
    /// </summary>
    public class PlanesSistematicosDto
    {
        /// <summary>
        /// Two growth figures sit side by side, an amount and a percentage; nothing in this class
        /// ties either of them to IndicadorCrecimiento.
        /// </summary>
        public decimal CrecimientoCuota { get; set; }
        public TipoPeriodicidadFondos Periodicidad { get; set; }
        public decimal CrecimientoPorcentual { get; set; }
        public string Cuenta { get; set; }
        /// <summary>
        /// None of the three dates is nullable, so an unset one reads DateTime.MinValue.
        /// </summary>
        public DateTime FechaApertura { get; set; }
        public DateTime FechaProximoCargoAbono { get; set; }
        public DateTime FechaUltimaOperacion { get; set; }
        public string Fondo { get; set; }
        public decimal ImporteCuota { get; set; }
        public TipoAumentoCuotaFondos IndicadorCrecimiento { get; set; }
        public TipoModalidadFondos IndicadorTipo { get; set; }
        /// <summary>
        /// The modification, resumption and suspension flags are independent booleans; nothing here
        /// stops more than one from being true at once.
        /// </summary>
        public bool ModificacionPendiente { get; set; }
        public string NifTitular { get; set; }
        public string NombreFondo { get; set; }
        public string NombreTitular { get; set; }
        public bool ReanudacionPendiente { get; set; }
        public decimal Saldo { get; set; }
        public decimal SaldoParticipaciones { get; set; }
        public TipoIndicadorSituacionFondos Situacion { get; set; }
        public bool SuspensionPendiente { get; set; }
        public TipoSuspensionFondos TipoSuspension { get; set; }
        public decimal ValorLiquidativo { get; set; }
    }
}
