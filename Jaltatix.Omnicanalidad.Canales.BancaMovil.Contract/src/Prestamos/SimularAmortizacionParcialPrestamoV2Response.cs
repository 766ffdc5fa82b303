/*
 * Second version of the partial amortization simulation result. It reuses Vencimiento rows but
 * exposes them as an IEnumerable named Vencimientos. It makes most amounts nullable and adds a
 * Mensaje plus extra figures such as calculation base, cancellation commission, resulting amount,
 * financial loss, market value and variable-period data. A figure that is never set is null here,
 * while the first version would show zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class SimularAmortizacionParcialPrestamoV2Response : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }

        public decimal? ComisionRiesgoTipoInteres { get; set; }

        public IEnumerable<Vencimiento> Vencimientos { get; set; }

        public decimal? SaldoPosterior { get; set; }

        public decimal? NuevaCuota { get; set; }

        public DateTime? NuevaFechaCancelacion { get; set; }

        public decimal? ComisionCompensacionPorAmortizacion { get; set; }

        public IndicadorComisionOCompensacion IndicadorComisionOCompensacion { get; set; }

        public string Mensaje { get; set; }

        public bool Aviso { get; set; }

        public decimal? BaseCalculo { get; set; }

        public decimal? ComisionCancelacionAnticipada { get; set; }

        public decimal? ImporteResultante { get; set; }

        public decimal? PerdidaFinanciera { get; set; }

        /// <summary>
        /// Kept as a string, unlike the surrounding decimal figures.
        /// </summary>
        public string IrsProximaVersion { get; set; }

        public decimal? Diferencial { get; set; }

        public decimal? ValorMercadoPrestamo { get; set; }

        public DateTime? FechaPrestamoPeriodoVariable { get; set; }

        public decimal? ComisionAmortizacionAnticipadaVariable { get; set; }
    }
}
