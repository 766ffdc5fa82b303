/*
 * Pre-contract information document; all its fields are inherited from DocumentoBaseResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	public class GetDocumentoInformacionPrecontractualResponse : DocumentoBaseResponse
	{
	}
}
