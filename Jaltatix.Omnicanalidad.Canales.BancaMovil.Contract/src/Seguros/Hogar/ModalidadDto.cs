using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Datos básicos de la modalidad
    /// </summary>
    public class ModalidadDto
    {
        /// <summary>
        /// Forma de pago del seguro
        /// </summary>
        public FormaPagoSeguroHogar FormaDePago { get; set; }

        /// <summary>
        /// Total de la poliza
        /// </summary>
        public decimal TotalPoliza { get; set; }

        /// <summary>
        /// Total del precio del primer recibo
        /// </summary>
        public decimal PrimerRecibo { get; set; }

        /// <summary>
        /// Total del precio del recibo sucesivo
        /// </summary>
        public decimal ReciboSucesivo { get; set; }

        /// <summary>
        /// Fecha de efecto del seguro
        /// </summary>
        public DateTime FechaEfecto { get; set; }
    }
}
