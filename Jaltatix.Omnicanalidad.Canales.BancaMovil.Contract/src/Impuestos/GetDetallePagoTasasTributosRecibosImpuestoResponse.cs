/*
 * Details of a fee, tax or receipt payment, on top of BaseApiResponse: the operation id, payer,
 * amount and account, the issuer reference fields, signing data, state, an error message and an
 * optional expiry date.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class GetDetallePagoTasasTributosRecibosImpuestoResponse : BaseApiResponse
    {
        #region Parámetros

        public Guid IdOperacion { get; set; }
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
        /// <summary>
        /// Nullable, so a missing accrual date stays null.
        /// </summary>
        public DateTime? FechaDevengo { get; set; }
        public bool EsDomiciliado { get; set; }
        public string DatoEspecifico { get; set; }

        public string Nrc { get; set; }
        /// <summary>
        /// Two signing fields exist side by side: this one of type DatosFirmaDto and DatosFirmaV2
        /// of type DatosFirma, the type the cancellation detail uses.
        /// </summary>
        public DatosFirmaDto DatosFirma { get; set; }

        public DatosFirma DatosFirmaV2 { get; set; }

        public EstadoOperacionConsultaImpuestoEnum Estado { get; set; }
        public string MensajeError { get; set; }
        /// <summary>
        /// Nullable, so no expiry date is shown as null.
        /// </summary>
        public DateTime? FechaCaducidad { get; set; }

        #endregion
    }
}
