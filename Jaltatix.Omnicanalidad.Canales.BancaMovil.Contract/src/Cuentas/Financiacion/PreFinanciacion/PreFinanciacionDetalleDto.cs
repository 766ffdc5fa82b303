using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion.PreFinanciacion
{
    /// <summary>
    /// Detail of a pre-financing operation. Tramos holds the plan in both the source and the
    /// destination currency, and MensajeError is filled when Estado reflects a failure.
    /// </summary>
    public class PreFinanciacionDetalleDto
    {
        /// <summary>
        /// Identificador de la operación
        /// </summary>
        public Guid IdOperacion { get; set; }
        /// <summary>
        /// Código IBAN o CCC de la cuenta origen de los fondos.
        /// </summary>
        public string CuentaCCC { get; set; }

        /// <summary>
        /// Código CCC de la cuenta de destino 58.
        /// </summary>
        public string Cuenta58 { get; set; }

        /// <summary>
        /// Concepto del movimiento.
        /// </summary>
        public string CodigoConcepto { get; set; }

        /// <summary>
        /// Literal del concepto del movimiento relacionado con el código concepto.
        /// </summary>
        public string Concepto { get; set; }

        /// <summary>
        /// Referencia del recibo
        /// </summary>
        public string Referencia { get; set; }

        /// <summary>
        /// Importe previsto para el pago.
        /// </summary>
        public decimal ImportePrevistoPago { get; set; }

        /// <summary>
        /// Fecha prevista para el pago.
        /// </summary>
        public DateTime FechaPrevista { get; set; }

        /// <summary>
        /// Moneda del Importe.
        /// </summary>
        public string Moneda { get; set; }

        /// <summary>
        /// Intereses del movimiento.
        /// </summary>
        public decimal Intereses { get; set; }

        /// <summary>
        /// Fecha firmante para el pago.
        /// </summary>
        public DateTime FechaFirmante { get; set; }

        /// <summary>
        /// Estado para el pago.
        /// </summary>
        public EstadoOperacionFinanciacion Estado { get; set; }

        /// <summary>
        /// Descripción del error que se ha producido en la operación
        /// </summary>
        public string MensajeError { get; set; }

        /// <summary>
        /// Fecha de finanación del movimiento.
        /// </summary>
        public DateTime FechaFinanciacion { get; set; }

        /// <summary>
        /// Nombre del creador.
        /// </summary>
        public string NombreCreador { get; set; }

        /// <summary>
        /// Nombre del ordenante.
        /// </summary>
        public string NombreOrdenante { get; set; }

        /// <summary>
        /// Plan de tramos del importe a financiar.
        ///Contendrá la info en moneda de origen y destino
        /// </summary>
        public IEnumerable<TramoDto> Tramos { get; set; }

        /// <summary>
        /// Liquidaciones a mostrar del movimiento de prefinancación.
        /// </summary>
        public IEnumerable<LiquidacionesTramoDto> Liquidaciones { get; set; }

        /// <summary>
        /// Identificador de la liquidación recuperada  
        /// </summary>
        public Guid? IdLiquidacion { get; set; }

        /// <summary>
        /// Nombre del titular de la prefinancación.
        /// </summary>
        public string Titular { get; set; }

        /// <summary>
        /// Fecha de caducidad de la operación.
        /// </summary>
        public DateTime? FechaCaducidad { get; set; }
    }
}
