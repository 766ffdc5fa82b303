using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud
{
	/// <summary>
	/// Coordinates and distance travel as strings; IdCuadro selects the medical network and
	/// Especialidades holds a specialty id.
	/// </summary>
	public class GetCentrosMedicosRequest
	{
		/// <summary>
		/// Identificador del cuadro.
		/// </summary>
		public int IdCuadro { get; set; }

		/// <summary>
		/// Coordenada horizontal del domicilio.
		/// </summary>
		public string CoordenadaX { get; set; }

		/// <summary>
		/// Coordenada vertical del domicilio.
		/// </summary>
		public string CoordenadaY { get; set; }

		/// <summary>
		/// Distancia máxima.
		/// </summary>
		public string Distancia { get; set; }

		/// <summary>
		/// Id del tipo de especialidad.
		/// </summary>
		public string Especialidades { get; set; }

		/// <summary>
		/// Publicitado.
		/// </summary>
		public bool DomPublicitado { get; set; }

		/// <summary>
		/// Id de la Provincia.
		/// </summary>
		public string IdProvincia { get; set; }

		/// <summary>
		/// Población.
		/// </summary>
		public string Poblacion { get; set; }

		/// <summary>
		/// Código Postal.
		/// </summary>
		public string CodigoPostal { get; set; }

		/// <summary>
		/// Descripción.
		/// </summary>
		public string Denominacion { get; set; }

		/// <summary>
		/// Es de urgencias.
		/// </summary>
		public bool EsUrgencias { get; set; }
	}
}
