/*
 * Response returning one health simulation identified by IdOperacion. It carries the product type,
 * the good-health flag and the policyholder-equals-insured flag. It also holds the effect date,
 * the policyholder, the insured list and the chosen ModalidadSalud.
 */
using System;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud
{
	public class GetSimulacionSeguroSaludResponse : BaseApiResponse
	{
		public Guid IdOperacion { get; set; }
		public TipoProductoSalud TipoProducto { get; set; }
		public bool BuenEstadoSalud { get; set; }
		public bool TomadorIgualAsegurado { get; set; }
		public DateTime FechaEfecto { get; set; }
		public TomadorSeguroSalud Tomador { get; set; }
		public IEnumerable<AseguradoSeguroSalud> Asegurados { get; set; }
		public ModalidadSalud Modalidad { get; set; }
	}
}
