/*
 * Saves a health project. The request has the same fields as GetModalidadSeguroSaludRequest plus
 * TipoProducto. The response returns the IdOperacion Guid of the saved operation.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud
{
	public class GuardarProyectoSeguroSaludRequest
	{
		public FormaPagoSeguroSalud FormaDePago { get; set; }
		public DateTime FechaEfecto { get; set; }
		public TipoProductoSalud TipoProducto { get; set; }
		public TomadorSeguroSalud Tomador { get; set; }
		public IEnumerable<AseguradoSeguroSalud> Asegurados { get; set; }
	}

	public class GuardarProyectoSeguroSaludResponse : BaseApiResponse
	{
		/// <summary>
		/// Identificador de la operación guardada.
		/// </summary>
		public Guid IdOperacion { get; set; }
	}
}
