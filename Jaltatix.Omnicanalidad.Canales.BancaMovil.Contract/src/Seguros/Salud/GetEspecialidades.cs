/*
 * Specialty lookup. The request names a directory by IdCuadro and sets the Publicitado and
 * EsUrgencia flags. The response lists Especialidad entries.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud
{
	public class GetEspecialidadesRequest
	{
		public int IdCuadro { get; set; }

		public bool Publicitado { get; set; }

		public bool EsUrgencia { get; set; }
	}

	public class GetEspecialidadesResponse
	{
		public IEnumerable<Especialidad> Especialidades { get; set; }
	}
}
