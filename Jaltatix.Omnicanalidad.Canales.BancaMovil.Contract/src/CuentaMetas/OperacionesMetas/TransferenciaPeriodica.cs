/*
 * Periodic transfer as a saving method. TransferenciaPeriodicaBase holds the goal id, holder,
 * source and destination accounts, periodicity, amount and start date, each marked Required.
 * TransferenciaPeriodica adds an id, a state, dates, the last sync time and an accumulated total.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class TransferenciaPeriodicaBase
    {
        #region Meta
        [Required] public Guid MetaId { get; set; }
        #endregion

        #region Data essetials

        [Required] public string NombreTitular { get; set; }

        [Required] public string CuentaOrigenCcc { get; set; }
        [Required] public string CuentaCccMetasDestino { get; set; }

        /// <summary>
        /// Because these are nullable, Required makes validation fail when the value is null, so a
        /// missing periodicity, amount or start date is reported instead of silently becoming a
        /// default.
        /// </summary>
        [Required] public Periodicidad? Periodicidad { get; set; }

        [Required] public decimal? Importe { get; set; }
        [Required] public DateTime? FechaComienzo { get; set; }
        #endregion
    }

    public class TransferenciaPeriodica : TransferenciaPeriodicaBase, IMetodoAhorro
    {
        #region Control
        public Guid Id { get; set; }
        public EstadoMetodoAhorro Estado { get; set; }
        public DateTime FechaCreacion { get; set; }
        public DateTime? FechaModificacion { get; set; }
        public DateTime? FechaUltimaSincronizacion { get; set; }
        public decimal? Acumulado { get; set; }
        #endregion

        /// <summary>
        /// Read-only and computed, so it always returns TransferenciaPeriodica.
        /// </summary>
        public TipoMetodoAhorro Tipo => TipoMetodoAhorro.TransferenciaPeriodica;
    }
}
