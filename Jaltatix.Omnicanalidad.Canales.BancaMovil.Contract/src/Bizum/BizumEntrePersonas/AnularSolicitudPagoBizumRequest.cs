
/*
 * Request to cancel a payment request. It identifies the request by session and assigned
 * reference, and states the original amount, the cancelled amount and a reason.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    public class AnularSolicitudPagoBizumRequest
    {
        #region Propiedades

        public string SessionId { get; set; }

        // que nos proporciona el /SOLICITUD DE PAGO/…/PRSNTCIN DE COBRO/CBRO_MASVO/DTLLE_OPRCN_CBRO_MASVO/ID_RFRNCIA_OPRCN_ASIGNADA
        public string IdReferenciaOperacion { get; set; }

        public decimal ImporteOperacionOriginal { get; set; }

        /// <summary>
        /// Kept separate from ImporteOperacionOriginal, so the cancelled amount is carried
        /// independently of the original amount.
        /// </summary>
        public decimal ImporteOperacionAnulacion { get; set; }

        public MotivoAnulacionType MotivoAnulacion { get; set; }

        #endregion
    }
}
