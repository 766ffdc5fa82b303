using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion
{
    /// <summary>
    /// IdReal is a numeric id apart from the text IdCentro.
    /// </summary>
    public class CentroMedico
	{
		public int IdReal { get; set; }

		/// <summary>
		/// Identificador del centro.
		/// </summary>
		public string IdCentro { get; set; }

		/// <summary>
		/// NIF del centro médico.
		/// </summary>
		public string Nif { get; set; }

		/// <summary>
		/// Nombre del médico.
		/// </summary>
		public string NombreMedico { get; set; }

		/// <summary>
		/// Apellidos del médico.
		/// </summary>
		public string ApellidosMedico { get; set; }

		/// <summary>
		/// Descripción del médico.
		/// </summary>
		public string Denominacion { get; set; }

		/// <summary>
		/// Identificador del domicilio del médico.
		/// </summary>
		public int IdDomicilio { get; set; }

		/// <summary>
		/// Domicilio del médico.
		/// </summary>
		public Domicilio Domicilio { get; set; }

		/// <summary>
		/// Teléfono del médico.
		/// </summary>
		public string Telefono { get; set; }

		/// <summary>
		/// Es publicitado.
		/// </summary>
		public bool Publicitado { get; set; }

		/// <summary>
		/// Especialidades del médico.
		/// </summary>
		public IEnumerable<string> Agendas { get; set; }

		/// <summary>
		/// Nivel de adhesión a la asistencia sanitaria.
		/// 1 - Básico, 2 - Activo, 3 - Premium.
		/// </summary>
		public int Nivel { get; set; }
        
    }
}
