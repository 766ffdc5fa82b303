/*
 * Extends FinalizarFirmaBaseResponse with one string reference code for the receipt.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado.Response
{
    public class FinalizarOperacionModificacionBeneficiarioResponse : FinalizarFirmaBaseResponse
    {
        public string CodigoReferenciaJustificante { get; set; }
    }
}
