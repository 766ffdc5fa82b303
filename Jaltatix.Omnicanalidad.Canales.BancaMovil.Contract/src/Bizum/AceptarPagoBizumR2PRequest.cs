/*
 * Carries what accepting an R2P Bizum payment needs: session, decimal amount, operation reference,
 * payer, a list of beneficiaries, concept, and end-to-end and transaction identifiers.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{

    public class AceptarPagoBizumR2PRequest 
    {
        public string SessionId { get; set; }
        public decimal Importe { get; set; }
        public string IdReferenciaOperacion { get; set; }
        public OrdenanteOperacion Ordenante { get; set; }
        public List<BeneficiarioOperacionDto> Beneficiarios { get; set; }
        public string Concepto { get; set; }
        public string EndToEnd { get; set; }
        public string Txinf_TxId { get; set; }
    }
}
