using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
	/// <summary>
	/// Lista de los tipos de vía
	/// </summary>
	public class GetTiposViaResponse : BaseApiResponse
	{
		/// <summary>
		/// Tipos de vía
		/// </summary>
		public IEnumerable<TipoVia> TiposVia { get; set; }
	}
}
