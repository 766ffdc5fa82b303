/*
 * Response listing health simulations in summary form. Each DatosBasicosSimulacionSalud carries
 * the IdOperacion Guid, the simulation date, a Dni string and the product type.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud
{
	public class GetSimulacionesSaludResponse : BaseApiResponse
	{
		public IEnumerable<DatosBasicosSimulacionSalud> Simulaciones { get; set; }
	}

	public class DatosBasicosSimulacionSalud
	{
		public Guid IdOperacion { get; set; }

		public DateTime FechaSimulacion { get; set; }

		public string Dni { get; set; }

		public TipoProductoSalud TipoProducto { get; set; }
	}
}
