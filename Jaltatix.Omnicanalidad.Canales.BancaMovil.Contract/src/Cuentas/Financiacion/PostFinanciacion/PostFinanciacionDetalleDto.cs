using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion.PostFinanciacion
{
    /// <summary>
    /// Detail of a post-financing operation. ImporteFinanciable is the amount that can be financed,
    /// and ImporteAFinanciar is the amount actually advanced.
    /// </summary>
    public class PostFinanciacionDetalleDto
    {
        /// <summary>
        /// Identificador de la operación de postfinanaciación
        /// </summary>
        public Guid IdPostFinanciacion { get; set; }
        /// <summary>
        /// Código CCC de la cuenta de destino 58
        /// </summary>
        public string Cuenta58 { get; set; }
        /// <summary>
        /// Código IBAN o CCC de la cuenta origen de los fondos.
        /// </summary>
        public string CuentaCCC { get; set; }
        /// <summary>
        /// Código de la referencia pactada.
        /// </summary>
        public string Referencia { get; set; }
        /// <summary>
        /// Observaciones del movimiento.
        /// </summary>
        public string Observaciones { get; set; }
        /// <summary>
        /// Importe de la operación.
        /// </summary>
        public decimal Importe { get; set; }
        /// <summary>
        /// Importe financiable.
        /// </summary>
        public decimal ImporteFinanciable { get; set; }
        /// <summary>
        /// Importe adelantado.
        /// </summary>
        public decimal ImporteAFinanciar { get; set; }
        /// <summary>
        /// Moneda del Importe.
        /// </summary>
        public string Moneda { get; set; }
        /// <summary>
        /// Intereses del movimiento.
        /// </summary>
        public decimal Intereses { get; set; }
        /// <summary>
        /// Concepto del pago.
        /// </summary>
        public string ConceptoPago { get; set; }
        /// <summary>
        /// Fecha de movimiento de la postfinancación.
        /// </summary>
        public DateTime FechaMovimiento { get; set; }
        /// <summary>
        /// Fecha de ejecución de la postfinancación.
        /// </summary>
        public DateTime FechaEjecucion { get; set; }
        /// <summary>
        /// Número del documento.
        /// </summary>
        public int NumeroDocumento { get; set; }
        /// <summary>
        /// Código del concepto.
        /// </summary>
        public int CodigoConcepto { get; set; }
        /// <summary>
        /// Literal del concepto del movimiento relacionado con el código concepto.
        /// </summary>
        public string ConceptoCorto { get; set; }
        /// <summary>
        /// Número del movimiento.
        /// </summary>
        public int NumeroMovimiento { get; set; }
        /// <summary>
        /// Fecha de financiación.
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
        /// Nombre del titular de la postfinancación.
        /// </summary>
        public string Titular { get; set; }
        /// <summary>
        /// Plan de tramos del importe a financiar.
        ///Contendrá la info en moneda de origen y destino
        /// </summary>
        public IEnumerable<TramoDto> Tramos { get; set; }
        /// <summary>
        /// Liquidaciones a mostrar del movimiento de postanciación.
        /// </summary>
        public IEnumerable<LiquidacionesTramoDto> Liquidaciones { get; set; }

        /// <summary>
        /// Estado de la operación de postfinanciación.
        /// </summary>
        public EstadoOperacionFinanciacion Estado { get; set; }

        /// <summary>
        /// Descripción del error que se ha producido en la operación 
        /// </summary>
        public string MensajeError { get; set; }

        /// <summary>
        /// fecha caducidad de la operacion
        /// </summary>
        public DateTime? FechaCaducidad { get; set; }
    }
}
