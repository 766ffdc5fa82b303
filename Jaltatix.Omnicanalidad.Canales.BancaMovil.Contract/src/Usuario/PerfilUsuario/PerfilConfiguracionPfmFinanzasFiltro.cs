/*
 * Pfm filter with an optional start and end date and a periodicity.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario
{
    public partial class PerfilConfiguracionPfmFinanzasFiltro
    {
		public Nullable<System.DateTime> FechaInicio { get; set; }

		public Nullable<System.DateTime> FechaFin { get; set; }

		public TipoPeriodicidadPfm Periodicidad { get; set; }

	}
}
