namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{   
	/// <summary>
	/// Response del método FirmarCuestionarioSuscripcionFinalizar.
	/// </summary>
	public class FirmarCuestionarioSuscripcionFinalizarResponse : BaseApiResponse
	{
		/// <summary>
		/// Estado de la firma de cuestionario de suscripción seguro vida.
		/// </summary>
		public EstadoFirmaCuestionarioSuscripcion EstadoFirma { get; set; }
	}
}
