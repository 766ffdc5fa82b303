using System;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud
{
	/// <summary>
	/// Starts contracting; IdOperacion comes from a simulation or saved draft, and it repeats the
	/// policy data plus the delivery data.
	/// </summary>
	public class IniciarSeguroSaludRequest
	{
		/// <summary>
		/// Id de la operación de contratación.
		/// </summary>
		public Guid IdOperacion { get; set; }

		/// <summary>
		/// Forma de pago contratada.
		/// </summary>
		public FormaPagoSeguroSalud FormadePago { get; set; }

		/// <summary>
		/// Fecha de efecto del seguro.
		/// </summary>
		public DateTime FechaEfectoSeguro { get; set; }

		/// <summary>
		/// Tipo del seguro contratado.
		/// </summary>
		public TipoProductoSalud TipoProducto { get; set; }

		/// <summary>
		/// El tomador del seguro.
		/// </summary>
		public TomadorSeguroSalud Tomador { get; set; }

		/// <summary>
		/// Los asegurados del seguro.
		/// </summary>
		public IEnumerable<AseguradoSeguroSalud> Asegurados { get; set; }

		/// <summary>
		/// Los datos de envío.
		/// </summary>
		public DatosEnvioSalud DatosEnvio { get; set; }
	}
}
