namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// Response del método FirmarCuestionarioSuscripcionIniciar. 
	/// </summary>
	public class FirmarCuestionarioSuscripcionIniciarResponse : IniciarOperacionResponse
	{
	}
}
