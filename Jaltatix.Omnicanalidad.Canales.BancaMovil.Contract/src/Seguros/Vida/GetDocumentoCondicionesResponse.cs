/*
 * Conditions document response; its name and bytes come from DocumentoBaseResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	public class GetDocumentoCondicionesResponse : DocumentoBaseResponse
	{
	}
}
