using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud
{
	/// <summary>
	/// Request del método FirmarPrecontratoSeguroSalud
	/// </summary>
	public class FirmarPrecontratoSeguroSaludRequest
	{
		/// <summary>
		/// Id de la operación de contratación.
		/// </summary>
		public Guid IdOperacion { get; set; }
	}

	/// <summary>
	/// Response del método FirmarPrecontratoSeguroSalud
	/// </summary>
	public class FirmarPrecontratoSeguroSaludResponse : BaseApiResponse
	{
	}
}
