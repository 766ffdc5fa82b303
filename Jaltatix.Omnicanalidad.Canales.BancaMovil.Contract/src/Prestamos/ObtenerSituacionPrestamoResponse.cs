/*
 * Response for a loan situation lookup, split into three parts: current situation, formalization
 * conditions and further information. Four supporting classes are declared here in the Prestamos
 * namespace. CondicionesFormalizacion and ProximaCuota share names with Its types but are
 * distinct, using decimals and nullable fields. Because they are declared in the enclosing
 * namespace, C# finds them before any type brought in by the using directives.
 */
using System;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Consulta.Models;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class ObtenerSituacionPrestamoResponse : BaseApiResponse
    {
        public SituacionActual DatosSituacion { get; set; }

        public CondicionesFormalizacion DatosFormalizacion { get; set; }

        public MasInformacionPrestamo MasInformacion { get; set; }
    }

    public class SituacionActual
    {
        /// <summary>
        /// Intervinientes and Fiadores both use AgrIntervinientesDto, which has no participation
        /// percentage, unlike the nested class in ConsultaSituacionPrestamoResponse.
        /// </summary>
        public IEnumerable<AgrIntervinientesDto> Intervinientes { get; set; }

        public IEnumerable<AgrIntervinientesDto> Fiadores { get; set; }

        public decimal CapitalInicial { get; set; }

        public decimal SaldoActual { get; set; }

        public decimal TipoInteresVigente { get; set; }

        /// <summary>
        /// This file's ProximaCuota, with a nullable date, interest and total but a non-nullable
        /// ImporteAmortizacion.
        /// </summary>
        public ProximaCuota ProximaCuota { get; set; }

        public DateTime? FechaVencimientoActual { get; set; }

        /// <summary>
        /// Typed by TipoAmortizacionServiceEnum, not the TipoAmortizacion used in
        /// ConsultaSituacionPrestamoResponse.
        /// </summary>
        public TipoAmortizacionServiceEnum TipoUltimaAmortizacion { get; set; }
    }

    /// <summary>
    /// Dates and several terms are nullable, so an unknown fixed-period duration or rate stays null
    /// instead of zero. Redondeo is a string here, whereas PrestamoIts holds it as a double.
    /// </summary>
    public class CondicionesFormalizacion
    {
        public DateTime? FechaConcesion { get; set; }
        public DateTime? FechaCancelacion { get; set; }
        public DateTime? FechaPrimeraAmortizacion { get; set; }
        public string PeriodicidadRevisionIntereses { get; set; }
        public decimal TipoInteres { get; set; }
        public string Intereses { get; set; }
        public string PeriodicidadPagoIntereses { get; set; }
        public string PeriodicidadAmortizaciones { get; set; }
        public string IndiceReferencia { get; set; }
        public decimal? Diferencial { get; set; }
        public string Redondeo { get; set; }
        public int? DuracionPeriodoFijoInicial { get; set; }
        public decimal? TipoInteresFijo { get; set; }
        public int? DuracionRestoPeriodoFijo { get; set; }
        public decimal? TipoInteresMaximo { get; set; }
        public decimal? BonificacionMaxima { get; set; }
    }

    /// <summary>
    /// Every figure is non-nullable, so a commission or compensation that is never set reads as
    /// zero, and IndicadorLCI reads as false.
    /// </summary>
    public class MasInformacionPrestamo
    {
        public bool IndicadorLCI { get; set; }

        public decimal ComisionReembolsoTramoFijo10Annos { get; set; }

        public decimal ComisionReembolsoTramoFijoSiguientesAnnos { get; set; }

        public decimal ComisionReembolsoTramoVariable5Annos { get; set; }
        public decimal ComisionReembolsoPrestamoFijoProcedenteVariable { get; set; }

        public decimal ComisionReembolsoTramoVariable3Annos { get; set; }

        public decimal ComisionAmortizacionAnticipada { get; set; }

        public decimal ComisionCancelacionAnticipada { get; set; }

        public decimal CompensacionAmortizacion5anios { get; set; }

        public decimal CompensacionAmortizacionsiguienteanios { get; set; }

        public decimal CompensacionCancelacion5anios { get; set; }

        public decimal CompensacionCancelacioniguienteanios { get; set; }

        public decimal TipoInteresDemora { get; set; }

        public string CuentaAsociada { get; set; }

        public decimal CompensacionRiesgoTipoInteres { get; set; }
    }

    /// <summary>
    /// Participant reference: relationship type, DNI and name, all strings.
    /// </summary>
    public class AgrIntervinientesDto
    {
        public string TipoRelacion { get; set; }

        public string Dni { get; set; }

        public string Nombre { get; set; }
    }

    public class ProximaCuota
    {
        public DateTime? Fecha { get; set; }

        public decimal ImporteAmortizacion { get; set; }

        public decimal? Intereses { get; set; }

        public decimal? Total { get; set; }
    }
}
