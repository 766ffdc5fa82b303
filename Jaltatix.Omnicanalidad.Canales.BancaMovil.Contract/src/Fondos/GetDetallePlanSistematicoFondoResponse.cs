/*
 * Detail of a systematic plan operation: creator, ordering party and holder, the fund and its
 * account, the periodic amount and periodicity, the action type, and the effect, creation and
 * execution dates. All suspension and quota-increase settings are nullable, as are the
 * reactivation date and the state, so each can be left empty.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class GetDetallePlanSistematicoFondoResponse
    {
        public Guid IdOperacion { get; set; }

        public string NombreCreador { get; set; }

        public string NombreOrdenante { get; set; }

        public string NIFTitular { get; set; }

        public string Titular { get; set; }

        public DateTime FechaSimulacion { get; set; }

        public string IdCuentaFondo { get; set; }

        public string IdFondo { get; set; }

        public string NombreFondo { get; set; }

        public decimal Importe { get; set; }

        public TipoPeriodicidadFondos TipoPeriodicidad { get; set; }

        public TipoSuspensionFondos? TipoSuspension { get; set; }

        public int? TiempoSuspension { get; set; }

        public TipoTiempoSuspensionFondos? TipoTiempoSuspension { get; set; }

        public TipoAccionFondo TipoAccion { get; set; }

        public TipoAumentoCuotaFondos? TipoAumentoCuota { get; set; }

        /// <summary>
        /// A nullable decimal read next to TipoAumentoCuota. Either may be absent independently,
        /// since both are nullable.
        /// </summary>
        public decimal? ValorAumentoCuota { get; set; }

        public DateTime? FechaReactivacion { get; set; }

        public TipoModalidadFondos IndicadorTipo { get; set; }

        public DateTime FechaEfecto { get; set; }

        public DateTime FechaCreacion { get; set; }

        public DateTime FechaEjecucion { get; set; }

        public EstadosOperacionFondo? Estado { get; set; }

        public DatosFirmaDto DatosFirma { get; set; }
	}
}
