/*
 * Details of a cancelled fee, tax or receipt payment, on top of BaseApiResponse: the operation id,
 * payer, amount and account, the issuer reference fields, signing data, state, an error message
 * and an optional expiry date.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AnulacionTasasTributosRecibos
{
    public class GetDetalleAnulacionPagoTasasTributosRecibosImpuestoResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }
        /// <summary>
        /// Nullable, so a missing creation date stays null instead of reading as DateTime.MinValue.
        /// </summary>
        public DateTime? FechaCreacion { get; set; }
        public string Descripcion { get; set; }
        public string Ordenante { get; set; }
        public decimal Importe { get; set; }
        public string CuentaCargo { get; set; }
        public string Emisora { get; set; }
        public string Referencia { get; set; }
        public string Identificacion { get; set; }
        public string Justificante { get; set; }
        public string NifCif { get; set; }
        public string NumeroExpediente { get; set; }
        public DateTime? FechaDevengo { get; set; }
        public bool EsDomiciliado { get; set; }
        public string DatoEspecifico { get; set; }
        public string Nrc { get; set; }
        public DatosFirma DatosFirma { get; set; }
        /// <summary>
        /// Uses EstadoOperacionConsultaImpuestoEnum, the same enum that OperacionImpuesto uses for
        /// list rows.
        /// </summary>
        public EstadoOperacionConsultaImpuestoEnum Estado { get; set; }
        public string MensajeError { get; set; }
        /// <summary>
        /// Nullable, so no expiry date is shown as null.
        /// </summary>
        public DateTime? FechaCaducidad { get; set; }

        /// <summary>
        /// El nombre del dispositivo del cliente está nulo porque no lo tenemos
        /// </summary>
        public string NombreCreador { get; set; }
    }
}
