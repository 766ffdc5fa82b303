using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Respuesta de la consulta de las modalidades de los seguros de hogar
    /// </summary>
    public class GetModalidadSeguroHogarResponse : BaseApiResponse
    {
        /// <summary>
        /// Domicilio del inmueble
        /// </summary>
        public DomicilioDto? Domicilio { get; set; }

        /// <summary>
        /// Forma de pago del seguro
        /// </summary>
        public FormaPagoSeguroHogar? FormaDePago { get; set; }

        /// <summary>
        /// Total de la poliza
        /// </summary>
        public decimal TotalPoliza { get; set; }

        /// <summary>
        /// Total del importe del primer recibo
        /// </summary>
        public decimal PrimerRecibo { get; set; }

        /// <summary>
        /// Total del importe del recibo sucesivo
        /// </summary>
        public decimal ReciboSucesivo { get; set; }

        /// <summary>
        /// Fecha de efecto del seguro
        /// </summary>
        public DateTime? FechaEfecto { get; set; }

        /// <summary>
        /// Error del servicio
        /// </summary>
        public IEnumerable<ItemError>? Errores { get; set; }
    }
}
