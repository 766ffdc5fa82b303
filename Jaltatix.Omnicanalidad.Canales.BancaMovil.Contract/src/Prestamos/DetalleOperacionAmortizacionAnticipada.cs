namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Clase de amortización anticipada v2.
    /// </summary>
    [DataContract]
    public class DetalleOperacionAmortizacionAnticipada
    {
        /// <summary>
        /// Identificador de la operación.
        /// </summary>
        [DataMember]
        public Guid IdOperacion { get; set; }

        /// <summary>
        /// Nombre del Creador.
        /// </summary>
        [DataMember]
        public string Creador { get; set; }

        /// <summary>
        /// Fecha de la operación.
        /// </summary>
        [DataMember]
        public DateTime? FechaOperacion { get; set; }

        /// <summary>
        /// Numero de operación.
        /// </summary>
        [DataMember]
        public string NumeroOperacion { get; set; }

        /// <summary>
        /// Número del préstamo.
        /// </summary>
        [DataMember]
        public string NumeroPrestamo { get; set; }

        /// <summary>
        /// Fecha en la que se realiza el pago.
        /// </summary>
        [DataMember]
        public DateTime? FechaValor { get; set; }

        /// <summary>
        /// Saldo antes de la amortización a realizar.
        /// </summary>
        [DataMember]
        public decimal? SaldoActual { get; set; }

        /// <summary>
        /// Modalidad de la operación.
        /// </summary>
        [DataMember]
        public TipoAmortizacion? Modalidad { get; set; }

        /// <summary>
        /// Importe que se desea amortizar.
        /// </summary>
        [DataMember]
        public decimal? Importe { get; set; }

        /// <summary>
        /// Fecha del vencimiento del préstamo.
        /// </summary>
        [DataMember]
        public DateTime? FechaVencimiento { get; set; }

        /// <summary>
        /// Saldo resultante después de la amortización.
        /// </summary>
        [DataMember]
        public decimal? SaldoPosterior { get; set; }

        /// <summary>
        /// Nueva cuota.
        /// </summary>
        [DataMember]
        public decimal? NuevaCuota { get; set; }

        /// <summary>
        /// Total comisiones aplicadas en la operación.
        /// </summary>
        [DataMember]
        public decimal? Comision { get; set; }

        /// <summary>
        /// Intereses relativos de la operación.
        /// </summary>
        [DataMember]
        public decimal? Intereses { get; set; }

        /// <summary>
        /// Cuenta de cargo.
        /// </summary>
        [DataMember]
        public string CuentaCargo { get; set; }

        /// <summary>
        /// Total del cargo del pago.
        /// </summary>
        [DataMember]
        public decimal? TotalCargo { get; set; }

        /// <summary>
        /// Estado de firma de la operación.
        /// </summary>
        [DataMember]
        public EstadoOperacionAmortizacion Situacion { get; set; }

        /// <summary>
        /// Datos de firmantes
        /// </summary>
        [DataMember]
        public DatosFirma Firma { get; set; }

        /// <summary>
        /// Vencimientos pendientes
        /// </summary>
        [DataMember]
        public IEnumerable<Vencimiento> Vencimientos { get; set; }

        /// <summary>
        /// Base de cálculo para el próximo vencimiento.
        /// </summary>
        [DataMember]
        public decimal? BaseCalculo { get; set; }

        /// <summary>
        /// Importe resultante
        /// </summary>
        [DataMember]
        public decimal? ImporteResultante { get; set; }

        /// <summary>
        /// Pérdida financiera.
        /// </summary>
        [DataMember]
        public decimal? PerdidaFinanciera { get; set; }

        /// <summary>
        /// IRS próxima versión.
        /// </summary>
        [DataMember]
        public string IrsProximaVersion { get; set; }

        /// <summary>
        /// Diferencial.
        /// </summary>
        [DataMember]
        public decimal? Diferencial { get; set; }

        /// <summary>
        /// Valor de mercado del préstamo.
        /// </summary>
        [DataMember]
        public decimal? ValorMercadoPrestamo { get; set; }

        /// <summary>
        /// Comisión de cancelación.
        /// </summary>
        [DataMember]
        public decimal? ComisionCancelacion { get; set; }

        /// <summary>
        /// Comisión de cancelación anticipada.
        /// </summary>
        [DataMember]
        public decimal? ComisionCancelacionAnticipada { get; set; }

        /// <summary>
        /// Fecha del préstamo.
        /// </summary>
        [DataMember]
        public DateTime? FechaPrestamoPeriodoVariable { get; set; }

        /// <summary>
        /// Fee for partial early repayment on a variable-rate loan, stored apart from Comision.
        /// </summary>
        [DataMember]
        public decimal? ComisionAmortizacionAnticipadaVariable { get; set; }

        /// <summary>
        /// Fee for full early cancellation on a variable-rate loan.
        /// </summary>
        [DataMember]
        public decimal? ComisionCancelacionAnticipadaVariable { get; set; }
        
        /// <summary>
        /// Titular();
        /// </summary>
        [DataMember]
        public string Titular { get; set; }
    }
}
