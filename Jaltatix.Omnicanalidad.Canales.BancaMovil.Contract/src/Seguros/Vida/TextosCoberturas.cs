using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// Cover names as plain strings plus an HTML description block.
	/// </summary>
	public class TextosCoberturas
	{
		/// <summary>
		/// Listado de coberturas del seguro.
		/// </summary>
		public List<string> Coberturas { get; set; }

		/// <summary>
		/// Descripción de las coberturas.
		/// </summary>
		public string HtmlCoberturasDescripcion { get; set; }
	}
}
