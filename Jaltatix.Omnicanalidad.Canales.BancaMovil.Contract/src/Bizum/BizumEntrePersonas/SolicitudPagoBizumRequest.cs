/*
 * Request to create a payment request. It carries a session id, one decimal amount, a list of
 * beneficiaries, and the payer's IBAN, name and information text.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    public class SolicitudPagoBizumRequest
    {
        #region Propiedades

        public string SessionId { get; set; }

        public decimal Importe { get; set; }

        public List<BeneficiarioOperacionDto> Beneficiarios { get; set; }

        public string IbanOrdenante { get; set; }

        public string NombreOrdenante { get; set; }

        public string Informacion { get; set; }

        #endregion
    }
}
