/*
 * Saved chart filter: the same optional dates and periodicity as
 * PerfilConfiguracionPfmFinanzasFiltro, plus the report type.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario
{
    public partial class PerfilConfiguracionPfmFinanzasFiltroGrafica
    {
		public Nullable<System.DateTime> FechaInicio { get; set; }

		public Nullable<System.DateTime> FechaFin { get; set; }

		public TipoPeriodicidadPfm Periodicidad { get; set; }

		public TipoInformePfm TipoInforme { get; set; }

	}
}
