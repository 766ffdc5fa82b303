/*
 * Next installment in the Its model: a required non-nullable date and three double amounts,
 * Importe, Intereses and Total, none of which is computed here.
 */
using System.Runtime.Serialization;
using System;
using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Its
{
    public class ProximaCuota
    {
        [Required]
        [DataMember(Name = "Fecha")]
        public DateTime Fecha { get; set; }

        [DataMember(Name = "Importe")]
        public double Importe { get; set; }

        [DataMember(Name = "Intereses")]
        public double Intereses { get; set; }

        [DataMember(Name = "Total")]
        public double Total { get; set; }
    }
}
