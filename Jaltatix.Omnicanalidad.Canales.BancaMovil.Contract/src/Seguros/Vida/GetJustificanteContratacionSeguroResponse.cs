namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// Contracting receipt returned as DocumentoBaseResponse's file name plus byte array.
	/// </summary>
	public class GetJustificanteContratacionSeguroResponse : DocumentoBaseResponse
	{
	}
}
