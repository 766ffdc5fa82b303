/*
 * Request that starts a send-payment operation. It carries the payer's identity, IBAN and phone, a
 * single decimal amount, concept and information text, a beneficiary list and a payment type.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    /// <summary>
    /// One recipient entry. Besides name and phone, it holds an active-user flag and the reference
    /// and transaction identifiers attached to that recipient.
    /// </summary>
    public class BeneficiarioEnvioPagoBizum
    {
        #region Propiedades
        public string Nombre { get; set; }

        public string Movil { get; set; }

        public bool UsuarioActivo { get; set; }

        public string ReferenciaOperacionAsignada { get; set; }

        public string IdTransaccionExtremoAExtremo { get; set; }

        public string IdTransaccion { get; set; }

        #endregion
    }

    public class IniciarOperacionEnvioPagoBizumRequest 
    {
        #region Propiedades
        public string SessionId { get; set; }

        public decimal Importe { get; set; }

        public string NifOrdenante { get; set; }

        public string NombreOrdenante { get; set; }

        public string IbanOrdenante { get; set; }

        public string MovilOrdenante { get; set; }

        public string Concepto { get; set; }

        public string Informacion { get; set; }

        public List<BeneficiarioEnvioPagoBizum> Beneficiarios { get; set; }

        public PagoType TipoPago { get; set; }
        
        /// <summary>
        /// Nullable, so null stays distinct from false when the caller does not say whether this is
        /// a payment request.
        /// </summary>
        public bool? EsSolicitudDePago { get; set; }
        
        #endregion
    }
}
