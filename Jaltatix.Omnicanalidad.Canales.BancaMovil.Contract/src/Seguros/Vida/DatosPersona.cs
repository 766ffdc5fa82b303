using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// Datos de la persona que consta en Visión 360.
	/// </summary>
	public class DatosPersona
	{
		/// <summary>
		/// NIF de la persona.
		/// </summary>
        public string Nif { get; set; }

		/// <summary>
		/// Fecha de nacimiento de la persona.
		/// </summary>
        public DateTime? FechaNacimiento { get; set; }
		
		/// <summary>
		/// Nombre de la persona.
		/// </summary>
		public string Nombre { get; set; }

		/// <summary>
		/// Apellidos de la persona.
		/// </summary>
		public string Apellidos { get; set; }
	}
}
