namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
	/// <summary>
	/// DTO que contiene los datos necesarios para realizar una peticion para obtener los datos del interlocutor beltelin
	/// </summary>
	public class BeltelinPersonalizacionGetRequest
	{
	}
}
