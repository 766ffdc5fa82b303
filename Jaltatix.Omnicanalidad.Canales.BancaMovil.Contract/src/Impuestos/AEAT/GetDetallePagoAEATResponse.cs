using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AEAT
{
    /// <summary>
    /// Detail of an AEAT payment, using the same fields as the cancellation detail except
    /// NombreCreador.
    /// </summary>
    public class GetDetallePagoAEATResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }

        public DateTime FechaCreacion { get; set; }

        public DateTime? FechaEjecucion { get; set; }

        /// <summary>
        /// Non-nullable, while FechaEjecucion stays null until the payment has been executed.
        /// </summary>
        public DateTime FechaOperacion { get; set; }

        public string Ordenante { get; set; }

        public TipoImpuestoAeatEnum TipoImpuesto { get; set; }

        public string Modelo { get; set; }

        public string DenominacionImpuesto { get; set; }

        public string NIFContribuyente { get; set; }

        public decimal Importe { get; set; }

        public string Anagrama { get; set; }

        public string Nrc { get; set; }

        public string NumeroJustificante { get; set; }

        public string CuentaCargo { get; set; }

        /// <summary>
        /// Es el ejercicio de tipo YYYY o todos los dígitos necesarios como en AAAATTrr (PAgos)
        /// </summary>
        public string Ejercicio { get; set; }

        public TipoPeriodo Periodo { get; set; }

        public EstadoOperacionConsultaImpuestoEnum Estado { get; set; }

        public string MensajeError { get; set; }

        public TipoAccionImpuestosEnum TipoAccion { get; set; }

        /// <summary>
        /// Flag de operacion Firmada o Anulada
        /// </summary>
        public bool AnulacionFinalizada { get; set; }

        public DatosFirma DatosFirma { get; set; }

        /// <summary>
        /// Algunas operaciones tienen caducidad por un motivo X y pueden ser firmadas solo dentro de una ventana temporal.
        /// </summary>
        public DateTime? FechaCaducidad { get; set; }
    }
}
