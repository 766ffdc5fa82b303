using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud
{
	/// <summary>
	/// Quotes health modalities for a payer, a list of insureds, a start date and a payment form.
	/// </summary>
	public class GetModalidadSeguroSaludRequest
	{
		/// <summary>
		/// La forma de pago del seguro.
		/// </summary>
		public FormaPagoSeguroSalud FormaDePago { get; set; }

		/// <summary>
		/// Fecha de efecto del simulador.
		/// </summary>
		public DateTime FechaEfecto { get; set; }

		/// <summary>
		/// El tomador del seguro.
		/// Este tomador será cualquier cliente que sea persona física.
		/// </summary>
		public TomadorSeguroSalud Tomador { get; set; }

		/// <summary>
		/// Los asegurados del seguro.
		/// </summary>
		public IEnumerable<AseguradoSeguroSalud> Asegurados { get; set; }
	}

	/// <summary>
	/// One entry per available modality.
	/// </summary>
	public class GetModalidadSeguroSaludResponse : BaseApiResponse
	{
		public List<ModalidadSalud> Modalidad { get; set; }
	}
}
