/*
 * Health questionnaire document that reuses DocumentoBaseResponse's name and byte content.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	public class GetDocumentoCuestionarioSaludResponse : DocumentoBaseResponse
	{
	}
}
