/*
 * Response for a loan situation query. It flattens limits, balances, rates, next-payment dates and
 * amounts, arrears, durations and indicators into one object, plus a list of participants. Dates
 * are nullable while amounts are non-nullable decimals, so an unknown amount defaults to zero
 * while an unknown date stays null. Some indicators are booleans and others remain strings, so
 * each must be read by its own type.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class ConsultaSituacionPrestamoResponse : BaseApiResponse
    {
        /// <summary>
        /// Limite0 and Limite1 are two separate decimal limits; IndicadorLimiteVigente is a string
        /// kept apart from both.
        /// </summary>
        public decimal Limite0 { get; set; }
        public string IndicadorLimiteVigente { get; set; }
        public decimal Limite1 { get; set; }
        public decimal Saldo { get; set; }
        public TipoDistincionPrestamosEntregas DistincionPrestamosEntregas { get; set; }
        public decimal CapitalPorEntregar { get; set; }
        public decimal TipoInteres { get; set; }
        public string TipoPrestamo { get; set; }
        public ClaseOperacion ClaseOperacion { get; set; }
        public ModalidadIntereses ModalidadIntereses { get; set; }
        public DateTime? FechaProximoCambio { get; set; }
        /// <summary>
        /// Each next-payment date is nullable while its paired amount is not, so a null date can
        /// sit beside an amount of zero.
        /// </summary>
        public DateTime? FechaProximaAmortizacion { get; set; }
        public decimal ImporteProximaAmortizacion { get; set; }
        public DateTime? FechaProximoPagoInteres { get; set; }
        public decimal ImporteProximoPagoInteres { get; set; }
        public bool HayCuotasImpagadas { get; set; }
        public decimal CapitalVencido { get; set; }
        public decimal InteresesVencidos { get; set; }
        public bool IndicadorMantDatAdelAnter { get; set; }	//Bool
        public string IndicadorPrestamoOCreditoRapido { get; set; }
        public bool IndicadorFiadores { get; set; }	//Bool
        public decimal SaldoTeorico { get; set; }
        public decimal SaldoResidual { get; set; }
        public DateTime? FechaConcesion { get; set; }
        public DateTime? FechaPrimeraAmortizacion { get; set; }
        public DateTime? FechaProximoCambio2 { get; set; }
        public DateTime? FechaCancelacionActual { get; set; }
        /// <summary>
        /// Durations are whole ints, unlike the decimal DuracionMaximaOperacion in ProductoDto.
        /// </summary>
        public int DuracionMeses { get; set; }
        public int DuracionResidual { get; set; }
        public string ModalidadPago { get; set; }
        public string IndiceReferencia { get; set; }
        public decimal Diferencial { get; set; }
        public decimal IncrementoCuota { get; set; }
        public string IndicadorAdelanto { get; set; }
        public TipoAmortizacion TipoUltimaAmortizacion { get; set; }
        public string IndicadorTipoPrestamo { get; set; }
        public decimal InteresesDemora { get; set; }
        public decimal ComisionReclamacion { get; set; }
        public bool IndicadorMoratoria { get; set; }	//Bool
        /// <summary>
        /// Participants list; the nested AgrIntervinientes adds PorcentajeParticipacion, which the
        /// AgrIntervinientesDto used elsewhere lacks.
        /// </summary>
        public List<AgrIntervinientes> Intervinientes { get; set; }
        public string Message { get; set; }

        public class AgrIntervinientes
        {
            public string TipoRelacion { get; set; }
            public string Dni { get; set; }
            public string Nombre { get; set; }
            public string CondicionesTitularidad { get; set; }
            public decimal PorcentajeParticipacion { get; set; }
        }
    }
}
