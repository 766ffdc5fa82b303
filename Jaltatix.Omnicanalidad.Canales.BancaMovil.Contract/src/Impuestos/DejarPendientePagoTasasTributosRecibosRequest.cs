/*
 * Holds the data of a fee, tax or receipt payment saved as pending instead of paid now, with the
 * same fields as the start request except the account name.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class DejarPendientePagoTasasTributosRecibosRequest
    {
        #region Parámetros

        /// <summary>
        /// Named CuentaCargo here, while IniciarPagoTasasTributosRecibosRequest names its account
        /// field IbanCuentaCargo.
        /// </summary>
        public string CuentaCargo { get; set; }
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
