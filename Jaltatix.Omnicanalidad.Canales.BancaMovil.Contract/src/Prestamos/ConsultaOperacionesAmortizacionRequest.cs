/*
 * Filter and paging criteria for listing amortization operations. Every member is nullable or a
 * reference type, so any criterion can be left unset.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    [DataContract]
    public class ConsultaOperacionesAmortizacionRequest
    {
        /// <summary>
        /// Lower bound of the date range closed by FechaHasta; either side may be null.
        /// </summary>
        [DataMember]
        public DateTime? FechaDesde { get; set; }

        [DataMember]
        public DateTime? FechaHasta { get; set; }

        /// <summary>
        /// Amount range paired with ImporteMaximo, both nullable decimals.
        /// </summary>
        [DataMember]
        public decimal? ImporteMinimo { get; set; }

        [DataMember]
        public decimal? ImporteMaximo { get; set; }

        /// <summary>
        /// Filter collections; on the wire a null collection and an empty one serialize
        /// differently.
        /// </summary>
        [DataMember]
        public IEnumerable<EstadoOperacionAmortizacion> Estados { get; set; }

        [DataMember]
        public IEnumerable<ModalidadAmortizacion> Modalidades { get; set; }

        [DataMember]
        public IEnumerable<string> Prestamos { get; set; }

        [DataMember]
        public IEnumerable<string> Cuentas { get; set; }

        /// <summary>
        /// Page number and page size carry no defaults here.
        /// </summary>
        [DataMember]
        public int? Pagina { get; set; }

        [DataMember]
        public int? RegistrosPorPagina { get; set; }
    }
}
