/*
 * Prior-to-contract information document that adds no members to DocumentoBaseResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	public class GetDocumentoInformacionPreviaContratoResponse : DocumentoBaseResponse
	{
	}
}
