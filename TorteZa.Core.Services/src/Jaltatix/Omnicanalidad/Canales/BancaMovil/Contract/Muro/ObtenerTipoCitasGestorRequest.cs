using Newtonsoft.Json;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
	/// <summary>
	/// Clase que representa una petición de consulta de los tipos de cita del gestor.
	/// </summary>
	public class ObtenerTipoCitasGestorRequest : RequestBase
	{
		/// <summary>
		/// Propiedad que determina si es mobile o no
		/// </summary>
		[JsonProperty("IsMobile")]
		public bool IsMobile { get; set; }
	}
}
