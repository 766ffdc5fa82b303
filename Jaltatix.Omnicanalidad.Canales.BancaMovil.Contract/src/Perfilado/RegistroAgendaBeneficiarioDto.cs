/*
 * A stored beneficiary agenda entry: destination and bank data, type, alias, and the daily amounts
 * for trusted accounts.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    using System;

    public class RegistroAgendaBeneficiarioDto
    {
        public int Id { get; set; }

        public string Destinatario { get; set; }

        public string CuentaDestino { get; set; }

        public string Bic { get; set; }

        public string Pais { get; set; }

        public string Poblacion { get; set; }

        public string Domicilio { get; set; }

        public string Iban { get; set; }

        public bool EsIban { get; set; }

        public bool EsIbanSepa { get; set; }

        public string CodigoPais { get; set; }

        public string Alias { get; set; }

        /// <summary>
        /// This is a string here, while RegistroAgendaTarjetaPrepagoDto uses DateTime? for a
        /// property with the same name.
        /// </summary>
        public string FechaUltimaModificacion { get; set; }

        public TipoBeneficiario TipoBeneficiario { get; set; }

        public decimal AcumuladoDiario { get; set; }

        public decimal ImporteMaximoCuentaConfianza { get; set; }

        /// <summary>
        /// Computed on every read and never stored. For example, ImporteMaximoCuentaConfianza 1000
        /// and AcumuladoDiario 250 give 750, and the result goes negative once the accumulated
        /// amount passes the maximum.
        /// </summary>
        public decimal ImporteRestanteCuentaConfianza => ImporteMaximoCuentaConfianza - AcumuladoDiario;

        public DateTime? FechaActualizacionAcumuladoDiario { get; set; }
    }
}
