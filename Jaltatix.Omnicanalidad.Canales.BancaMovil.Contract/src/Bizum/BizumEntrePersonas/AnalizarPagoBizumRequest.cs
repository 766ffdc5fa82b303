/*
 * Request to analyse a payment. It carries a session id, a payment type, one decimal amount, the
 * list of beneficiaries, and the payer's IBAN, name and information text.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    public class AnalizarPagoBizumRequest
    {
        #region Propiedades

        public string SessionId { get; set; }

        public AliasPagoType TipoPago { get; set; }

        public decimal Importe { get; set; }

        /// <summary>
        /// A null list and an empty list are both possible here, because nothing in this type
        /// initialises it.
        /// </summary>
        public List<BeneficiarioOperacionDto> Beneficiarios { get; set; }

        public string IbanOrdenante { get; set; }

        public string NombreOrdenante { get; set; }

        public string Informacion { get; set; }

        #endregion
    }
}
