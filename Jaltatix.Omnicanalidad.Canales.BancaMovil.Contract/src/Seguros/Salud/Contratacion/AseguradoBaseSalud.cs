using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion
{
	/// <summary>
	/// Datos de un asegurado de un seguro.
	/// </summary>
	public class AseguradoBaseSalud
	{
		/// <summary>
		/// Fecha de nacimiento del asegurado.
		/// </summary>
		public DateTime FechaNacimiento { get; set; }
	}
}
