namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
	/// <summary>
	/// DTO que contiene los datos de retorno de la peticion de ordenar
	/// </summary>    
	public class EditarOrdenResponse
    {

	}
}
