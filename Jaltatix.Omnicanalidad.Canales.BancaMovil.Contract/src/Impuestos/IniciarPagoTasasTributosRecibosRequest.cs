/*
 * Holds the data of a fee, tax or receipt payment to start: the charge account, the issuer
 * reference fields, the accrual date, tax id, file number, amount, direct-debit flag and creator
 * name.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class IniciarPagoTasasTributosRecibosRequest
    {
        #region Parámetros

        /// <summary>
        /// IbanCuentaCargo here, while the pending-payment request names its account field
        /// CuentaCargo.
        /// </summary>
        public string IbanCuentaCargo { get; set; }
        public string Emisora { get; set; }
        public string Identificacion { get; set; }
        public string Justificante { get; set; }
        public string Referencia { get; set; }
        /// <summary>
        /// Nullable, so the accrual date may be omitted.
        /// </summary>
        public DateTime? FechaDevengo { get; set; }
        public string NifCif { get; set; }
        public string NumeroExpediente { get; set; }
        public string DatoEspecifico { get; set; }
        /// <summary>
        /// A decimal keeps exact cents; this type checks neither sign nor range.
        /// </summary>
        public decimal Importe { get; set; }

        public bool EsDomiciliado { get; set; }

        /// <summary>
        /// El nombre del dispositivo del cliente está nulo porque no lo tenemos
        /// </summary>
        public string NombreCreador { get; set; }

        #endregion
    }
}
