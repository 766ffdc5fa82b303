using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// Generic field list; each entry says its type and length.
	/// </summary>
	public class ObtenerDetalleSeguroVidaResponse : BaseApiResponse
	{
		/// <summary>
		/// Datos extra del seguro.
		/// </summary>
		public IEnumerable<DetalleSeguroDatos> DatosSeguroVida { get; set; }
	}
}
