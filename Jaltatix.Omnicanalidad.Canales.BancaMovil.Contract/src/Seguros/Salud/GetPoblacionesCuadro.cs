/*
 * Town lookup using the DomPublicitado and Urgencias flags. The towns come back as a string
 * dictionary, so each key is unique.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud
{
	public class GetPoblacionesCuadroRequest
	{
		public bool DomPublicitado { get; set; }

		public bool Urgencias { get; set; }
	}

	public class GetPoblacionesCuadroResponse
	{
		public Dictionary<string, string> Poblaciones { get; set; }
	}

}
