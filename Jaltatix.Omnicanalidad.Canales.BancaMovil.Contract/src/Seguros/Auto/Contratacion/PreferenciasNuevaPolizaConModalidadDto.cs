/*
 * New-policy preferences plus the chosen modality's figures, as sent by
 * IniciarOperacionSeguroAutomovilRequest. It repeats the Modalidad amounts as non-nullable values,
 * so an amount absent from the payload deserializes as 0 rather than null, and adds the insurer's
 * budget number and name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Clase de modelo para las preferencias de nueva póliza en el iniciar o contratar.
    /// </summary>
    [DataContract]
    public class PreferenciasNuevaPolizaConModalidadDto : PreferenciasNuevaPoliza
    {
        /// <summary>
        /// Código de modalidad.
        /// </summary>
        [DataMember]
        public int CodigoModalidad { get; set; }

        /// <summary>
        /// Whole-policy figures: deductible, total and annual premium, net premium and each tax
        /// total.
        /// </summary>
        [DataMember]
        public decimal Franquicia { get; set; }

        [DataMember]
        public decimal PrimaTotal { get; set; }

        [DataMember]
        public decimal PrimaAnual { get; set; }

        [DataMember]
        public decimal PrimaNetaTotal { get; set; }

        [DataMember]
        public decimal ImpuestoConsorcioTotal { get; set; }

        [DataMember]
        public decimal ImpuestoIPSTotal { get; set; }

        [DataMember]
        public decimal ImpuestoOtrosTotal { get; set; }

        [DataMember]
        public decimal ImpuestoOtros1Total { get; set; }

        /// <summary>
        /// Declared decimal whereas Modalidad uses int?, so copying it needs an explicit conversion
        /// from the nullable.
        /// </summary>
        [DataMember]
        public decimal NumPagosRestantes { get; set; }

        /// <summary>
        /// String with the same name and type as Modalidad.CargoAbono.
        /// </summary>
        [DataMember]
        public string CargoAbono { get; set; }

        /// <summary>
        /// First-payment breakdown: amount, net premium, each tax and the instalment surcharge.
        /// </summary>
        [DataMember]
        public decimal ImportePrimerPago { get; set; }

        [DataMember]
        public decimal PrimaNetaPrimerPago { get; set; }

        [DataMember]
        public decimal ImpuestoConsorcioPrimerPago { get; set; }

        [DataMember]
        public decimal ImpuestoIPSPrimerPago { get; set; }

        [DataMember]
        public decimal ImpuestoOtrosPrimerPago { get; set; }

        [DataMember]
        public decimal ImpuestoOtros1PrimerPago { get; set; }

        [DataMember]
        public decimal RecargoFraccionamientoPrimerPago { get; set; }

        /// <summary>
        /// Same breakdown for the remaining payments; member names match Modalidad exactly,
        /// including ImpuestoIpsRestoPagos and ImpuestoOtrosResto1Pagos, so renaming one changes
        /// its serialized name.
        /// </summary>
        [DataMember]
        public decimal RestoPagos { get; set; }

        [DataMember]
        public decimal PrimaNetaRestoPagos { get; set; }

        [DataMember]
        public decimal ImpuestoConsorcioRestoPagos { get; set; }

        [DataMember]
        public decimal ImpuestoIpsRestoPagos { get; set; }

        [DataMember]
        public decimal ImpuestoOtrosRestoPagos { get; set; }

        [DataMember]
        public decimal ImpuestoOtrosResto1Pagos { get; set; }

        [DataMember]
        public decimal RecargoFraccionamientoRestoPagos { get; set; }

        /// <summary>
        /// El identificador del "presupuesto" o "modalidad" que tiene la aseguradora, o que le han devuelto los datos maestros.
        /// </summary>
        [DataMember]
        public int? NumPresupuesto { get; set; }

        /// <summary>
        /// Nombre de la modalidad.
        /// </summary>
        [DataMember]
        public string NombrePresupuesto { get; set; }
    }
}
