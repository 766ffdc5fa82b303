namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// Welcome screen texts; HtmlTextCoberturas holds HTML markup.
	/// </summary>
	public class TextosWelcome
	{
		/// <summary>
		/// Texto previo a las coberturas.
		/// </summary>
        public string TextPrevioCoberturas { get; set; }

		/// <summary>
		/// Texto de las coberturas.
		/// </summary>
		public string HtmlTextCoberturas { get; set; }
	}
}
