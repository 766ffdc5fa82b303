using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
	/// <summary>
	/// Dto con los datos bancarios de cobro del recibo
	/// </summary>
	public class DatosSeguroDto
	{
		/// <summary>
		/// Número de contrato
		/// </summary>
		public string NumeroPolizaCertificado { get; set; }

		/// <summary>
		/// Estado del Seguro
		/// De forma informativa
		/// </summary>
		public string Situacion { get; set; }

		/// <summary>
		/// Forma de pago del recibo (anual o fraccionada)
		/// </summary>
		public string FormaPago { get; set; }

		/// <summary>
		/// Fecha de efecto
		/// </summary>
		public DateTime? UltimaRenovacion { get; set; }

		/// <summary>
		/// Fecha de vencimiento
		/// </summary>
		public DateTime? FechaVencimiento { get; set; }

		/// <summary>
		/// Cuenta de Cargo
		/// </summary>
		public string CuentaCargo { get; set; }
	}
}
