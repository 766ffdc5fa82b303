/*
 * Request to confirm a payment request. It carries a session id, a decimal amount, the list of
 * beneficiaries to confirm, and the payer's IBAN, name and information text.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    public class ConfirmarSolicitudPagoBizumRequest
    {
        #region Propiedades
        public string SessionId { get; set; }

        public decimal Importe { get; set; }

        public List<BeneficiarioBizumConfirmarSolicitud> BeneficiarioPago { get; set; }

        public string IbanOrdenante { get; set; }

        public string NombreOrdenante { get; set; }

        public string Informacion { get; set; }

        #endregion
    }
}
