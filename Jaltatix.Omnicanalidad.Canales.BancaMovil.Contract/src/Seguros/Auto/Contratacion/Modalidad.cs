namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Quote for one coverage option. Every amount is nullable, so "not quoted" stays distinct from
    /// zero. PreferenciasNuevaPolizaConModalidadDto repeats these members as non-nullable values,
    /// so copying from here needs a choice for nulls. NumPagosRestantes is int? here but decimal
    /// there.
    /// </summary>
    [DataContract]
    public class Modalidad
    {
        /// <summary>
        /// Código de la modalidad.
        /// </summary>
        [DataMember]
        public int? Codigo { get; set; }

        /// <summary>
        /// Nombre de la modalidad.
        /// </summary>
        [DataMember]
        public string Nombre { get; set; }

        /// <summary>
        /// Franquicia.
        /// </summary>
        [DataMember]
        public decimal? Franquicia { get; set; }

        /// <summary>
        /// Prima Total.
        /// </summary>
        [DataMember]
        public decimal? PrimaTotal { get; set; }

        /// <summary>
        /// Importe Primer pago.
        /// </summary>
        [DataMember]
        public decimal? ImportePrimerPago { get; set; }

        /// <summary>
        /// Prima Anual.
        /// </summary>
        [DataMember]
        public decimal? PrimaAnual { get; set; }

        /// <summary>
        /// Prima Neta Total.
        /// </summary>
        [DataMember]
        public decimal? PrimaNetaTotal { get; set; }

        /// <summary>
        /// Impuesto Consorcio Total.
        /// </summary>
        [DataMember]
        public decimal? ImpuestoConsorcioTotal { get; set; }

        /// <summary>
        /// Impuesto IPS Total.
        /// </summary>
        [DataMember]
        public decimal? ImpuestoIPSTotal { get; set; }

        /// <summary>
        /// Impuesto otros Total.
        /// </summary>
        [DataMember]
        public decimal? ImpuestoOtrosTotal { get; set; }

        /// <summary>
        /// Impuesto otros1 Total.
        /// </summary>
        [DataMember]
        public decimal? ImpuestoOtros1Total { get; set; }

        /// <summary>
        /// Numero de Pagos restantes.
        /// </summary>
        [DataMember]
        public int? NumPagosRestantes { get; set; }

        /// <summary>
        /// Cargo o Abono.
        /// </summary>
        [DataMember]
        public string CargoAbono { get; set; }

        /// <summary>
        /// Prima Neta Primer Pago.
        /// </summary>
        [DataMember]
        public decimal? PrimaNetaPrimerPago { get; set; }

        /// <summary>
        /// Impuesto Consorcio Primer Pago.
        /// </summary>
        [DataMember]
        public decimal? ImpuestoConsorcioPrimerPago { get; set; }

        /// <summary>
        /// Impuesto IPS Primer Pago.
        /// </summary>
        [DataMember]
        public decimal? ImpuestoIPSPrimerPago { get; set; }

        /// <summary>
        /// Impuesto Otros Primer Pago.
        /// </summary>
        [DataMember]
        public decimal? ImpuestoOtrosPrimerPago { get; set; }

        /// <summary>
        /// Impuesto Otros1 Primer Pago.
        /// </summary>
        [DataMember]
        public decimal? ImpuestoOtros1PrimerPago { get; set; }

        /// <summary>
        /// Recargo Fraccionamiento Primer Pago.
        /// </summary>
        [DataMember]
        public decimal? RecargoFraccionamientoPrimerPago { get; set; }

        /// <summary>
        /// Restos importes de Pagos.
        /// </summary>
        [DataMember]
        public decimal? RestoPagos { get; set; }

        /// <summary>
        /// Prima Neta Resto Pagos.
        /// </summary>
        [DataMember]
        public decimal? PrimaNetaRestoPagos { get; set; }

        /// <summary>
        /// Impuesto Consorcio Resto Pagos.
        /// </summary>
        [DataMember]
        public decimal? ImpuestoConsorcioRestoPagos { get; set; }

        /// <summary>
        /// Impuesto IPS Resto Pagos.
        /// </summary>
        [DataMember]
        public decimal? ImpuestoIpsRestoPagos { get; set; }

        /// <summary>
        /// Impuesto Otros Resto Pagos.
        /// </summary>
        [DataMember]
        public decimal? ImpuestoOtrosRestoPagos { get; set; }

        /// <summary>
        /// Impuesto Otros1 Resto Pagos.
        /// </summary>
        [DataMember]
        public decimal? ImpuestoOtrosResto1Pagos { get; set; }

        /// <summary>
        /// Recargo Fraccionamiento Resto Pagos.
        /// </summary>
        [DataMember]
        public decimal? RecargoFraccionamientoRestoPagos { get; set; }

        /// <summary>
        /// Indica si el cobro por Cargo o Abono será autorizado.
        /// </summary>
        [DataMember]
        public bool? CobroAbonoReciboAutorizado { get; set; }

        /// <summary>
        /// Importe de la base de cálculo de la Cuota de Consorcio de ese recibo.
        /// </summary>
        [DataMember]
        public decimal? ImpBaseIps { get; set; }

        /// <summary>
        /// Porcentaje de la base de cálculo aplicado.
        /// </summary>
        [DataMember]
        public decimal? PorcentajeBaseIps { get; set; }

        /// <summary>
        /// Listado de las garantías de la modalidad.
        /// </summary>
        [DataMember]
        public IEnumerable<GarantiaModalidadDto> Garantias { get; set; }
    }
}
