using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion
{
    /// <summary>
    /// Seguros para la salud: Datos de la modalidad básicos
    /// </summary>
    public class ModalidadSalud
    {
        /// <summary>
        /// Código de producto
        /// </summary>
        public int CodigoProducto { get; set; }

        /// <summary>
        /// Tipo de producto
        /// </summary>
        public TipoProductoSalud TipoProducto { get; set; }

        /// <summary>
        /// Prima total del seguro
        /// </summary>
        public decimal PrimaTotalSeguro { get; set; }

        /// <summary>
        /// Importe de la operación
        /// </summary>
        public decimal ImporteOperacion { get; set; }

        /// <summary>
        /// Forma de pago
        /// </summary>
        public FormaPagoSeguroSalud FormaPago { get; set; }

        /// <summary>
        /// Prima total por pago
        /// </summary>
        public decimal PrimaTotalPorPago { get; set; }

        /// <summary>
        /// Impuestos del primer pago
        /// </summary>
        public decimal ImpuestosPrimerPago { get; set; }

        /// <summary>
        /// Fecha del primer pago
        /// </summary>
        public DateTime? FechaDelPrimerPago { get; set; }

        /// <summary>
        /// Capitales de accidente asegurados
        /// </summary>
        public IEnumerable<decimal> CapitalAccidenteAsegurado { get; set; }

        /// <summary>
        /// Capital asegurado
        /// </summary>
        public decimal CapitalAsegurado { get; set; }
    }
}
