/*
 * Pfm finances settings of a profile: enabled and visible flags, accepted conditions version and
 * date, a filter, favourite charts and the last campaign version shown.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario
{
    public partial class PerfilConfiguracionPfmFinanzas
	{
		public bool Activado { get; set; }

		public bool Visible { get; set; }

		public string CondicionesAceptadasVersion { get; set; }

		public Nullable<System.DateTime> CondicionesAceptadasFecha { get; set; }

		public PerfilConfiguracionPfmFinanzasFiltro Filtro { get; set; }

		/// <summary>
		/// Each favourite chart carries its own dates, periodicity and report type.
		/// </summary>
		public List<PerfilConfiguracionPfmFinanzasFiltroGrafica> ListadoGraficasFavoritas { get; set; }

		public int? UltimaVersionCampanaMostrada { get; set; }

	}
}
