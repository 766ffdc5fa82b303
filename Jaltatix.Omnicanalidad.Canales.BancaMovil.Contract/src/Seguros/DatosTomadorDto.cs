namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
	/// <summary>
	/// Datos del Tomador, datos de la persona autorizada a realizar la contratación
	/// </summary>
	public class DatosTomadorDto
	{
		/// <summary>
		/// Nombre del tomador
		/// </summary>
		public string Nombre { get; set; }

		/// <summary>
		/// Primer Apellido del tomador
		/// </summary>
		public string Apellido1 { get; set; }

		/// <summary>
		/// Segundo Apellido del tomador
		/// </summary>
		public string Apellido2 { get; set; }
	}
}
