/*
 * Result of finishing a beneficiary addition: the base error, pending-signature, title and message
 * fields plus a receipt reference code.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class FinalizarOperacionAltaBeneficiarioResponse : FinalizarFirmaBaseResponse
    {
        public string CodigoReferenciaJustificante { get; set; }
    }
}
