/*
 * Specialist detail lookup. The request names a directory by IdCuadro and an address by
 * IdDomicilio, and sets the Publicitado and EsUrgencia flags. The response returns one
 * CentroMedico and a Contenido sequence.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud
{
	public class GetEspecialistasDetalleRequest
	{
		public int IdCuadro { get; set; }

		public int IdDomicilio { get; set; }

		public bool Publicitado { get; set; }

		public bool EsUrgencia { get; set; }
	}

	public class GetEspecialistasDetalleResponse
	{
		public CentroMedico CentroMedico { get; set; }
		public IEnumerable<Especialistas> Contenido { get; set; }
	}

}
