/*
 * Province lookup using the same two flags as the town lookup. The provinces come back as a string
 * dictionary rather than as ProvinciaDto objects.
 */
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud
{
	public class GetProvinciasCuadroRequest
	{
		public bool DomPublicitado { get; set; }

		public bool Urgencias { get; set; }
	}

	public class GetProvinciasCuadroResponse
	{
		public Dictionary<string, string> Provincias { get; set; }
	}
}
