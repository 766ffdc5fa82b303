namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// Detalle con el valor de cada campo
	/// </summary>
	public class DetalleSeguroDatos
	{
		/// <summary>
		/// Descripción campo
		/// </summary>
		public string Descripcion { get; set; }
		/// <summary>
		/// Valor para el campo indicado
		/// </summary>
		public string Valor { get; set; }
		/// <summary>
		/// Tipo de dato del campo indicado
		/// </summary>
		public TipoDatoSeguroVida Tipo { get; set; }
		/// <summary>
		/// Numero documento del cliente
		/// </summary>
		public string NumeroDocumento { get; set; }
		/// <summary>
		/// La longitud máxima del campo, solo sera válido para los campos de tipo string ya que para el resto de tipos de datos, "decimal", "entero", "fecha", será vacío.
		/// </summary>
		public int Longitud { get; set; }

		/// <summary>
		/// Cobertura de la tarifa, si corresponde a su valor sera vacio.
		/// </summary>
		public string CoberturaPrima { get; set; }
		/// <summary>
		/// Numero maximo de decimales 
		/// </summary>
		public int? DecimalesDato { get; set; }
	}
}
