namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
	/// <summary>
	/// Dto con el código y descripción del tipo de vía
	/// </summary>
	public class TipoVia
	{
	   /// <summary>
       /// Código del tipo de vía
       /// </summary>    
		public string Codigo { get; set; }

		/// <summary>
		/// Descripción del tipo de vía
		/// </summary>    
		public string Descripcion { get; set; }
	}
}
