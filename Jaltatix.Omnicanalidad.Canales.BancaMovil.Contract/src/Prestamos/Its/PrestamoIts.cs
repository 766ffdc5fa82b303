/*
 * One loan in the Its model, combining identifiers, amounts as doubles, dates, rate terms,
 * borrower and guarantor lists, the next installment and the formalization conditions. Only
 * FechaPrestamo and Importe carry Required for DataAnnotations validation; the other members have
 * no validation attributes. Every member has a DataMember name equal to its property name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Its
{
    public class PrestamoIts
    {
        [DataMember(Name = "Nif")]
        public string? Nif { get; set; }

        [DataMember(Name = "LoanId")]
        public string? LoanId { get; set; }

        /// <summary>
        /// FechaPrestamo is a non-nullable DateTime, so if it is never supplied it holds
        /// DateTime.MinValue.
        /// </summary>
        [Required]
        [DataMember(Name = "FechaPrestamo")]
        public DateTime FechaPrestamo { get; set; }

        [Required]
        [DataMember(Name = "Importe")]
        public double Importe { get; set; }

        [DataMember(Name = "IdTarifa")]
        public string? IdTarifa { get; set; }
            /// <summary>
            ///     Alias del producto
            /// </summary>
        [DataMember(Name = "AliasProducto")]
        public string? AliasProducto { get; set; }
        /// <summary>
        ///     Numero de producto
        /// </summary>
        [DataMember(Name="NumeroProducto")]
        public string? NumeroProducto { get; set; }

        [DataMember(Name = "Limite")]
        public double Limite { get; set; }

        [DataMember(Name = "SaldoPendiente")]
        public double SaldoPendiente { get; set; }

        /// <summary>
        /// Borrowers here and Fiadores further down use the same PersonInformation type, and either
        /// list may be null.
        /// </summary>
        [DataMember(Name = "Prestatarios")]
        public List<PersonInformation>? Prestatarios { get; set; }

        [DataMember(Name = "CapitalInicial")]
        public double CapitalInicial { get; set; }

        [DataMember(Name = "SaldoActual")]
        public double SaldoActual { get; set; }

        [DataMember(Name = "TipoInteresVigente")]
        public double TipoInteresVigente { get; set; }

        /// <summary>
        /// Refers to the Its ProximaCuota, with double amounts and a required date, not to the
        /// Prestamos class of the same name with nullable fields.
        /// </summary>
        [DataMember(Name = "ProximaCuota")]
        public ProximaCuota? ProximaCuota { get; set; }

        /// <summary>
        /// These four dates are non-nullable, so an absent value is DateTime.MinValue rather than
        /// null.
        /// </summary>
        [DataMember(Name = "FechaVencimientoActual")]
        public DateTime FechaVencimientoActual { get; set; }

        [DataMember(Name = "FechaConcesion")]
        public DateTime FechaConcesion { get; set; }

        [DataMember(Name = "FechaCancelacion")]
        public DateTime FechaCancelacion { get; set; }

        [DataMember(Name = "FechaPrimeraAmortizacion")]
        public DateTime FechaPrimeraAmortizacion { get; set; }

        /// <summary>
        /// Periodicities, interest mode and reference index are free strings with no enum behind
        /// them.
        /// </summary>
        [DataMember(Name = "PeriodicidadRevisionTipoInteres")]
        public string? PeriodicidadRevisionTipoInteres { get; set; }

        [DataMember(Name = "Interes")]
        public string? Interes { get; set; }

        [DataMember(Name = "PeriodicidadPagoIntereses")]
        public string? PeriodicidadPagoIntereses { get; set; }

        [DataMember(Name = "PeriodicidadPagoAmortizaciones")]
        public string? PeriodicidadPagoAmortizaciones { get; set; }

        [DataMember(Name = "IndiceReferencia")]
        public string? IndiceReferencia { get; set; }

        [DataMember(Name = "Diferencial")]
        public double Diferencial { get; set; }

        [DataMember(Name = "Redondeo")]
        public double Redondeo { get; set; }

        /// <summary>
        /// Its-namespace CondicionesFormalizacion, holding all-double commission and compensation
        /// figures.
        /// </summary>
        [DataMember(Name = "Formalizacion")]
        public CondicionesFormalizacion Formalizacion { get; set; }

        [DataMember(Name = "Fiadores")]
        public List<PersonInformation>? Fiadores { get; set; }

        /// <summary>
        /// Contract code string, separate from LoanId and NumeroProducto.
        /// </summary>
        [DataMember(Name = "CodeContract")]
        public string? CodeContract { get; set; }
    }
}
