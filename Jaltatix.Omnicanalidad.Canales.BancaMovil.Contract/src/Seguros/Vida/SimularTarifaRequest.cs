namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// Rate simulation; FormaPago has no StringEnumConverter here, so its serialized form follows
	/// the serializer settings.
	/// </summary>
	public class SimularTarifaRequest
	{
		/// <summary>
		/// Forma de pago con la que se simulará el seguro.
		/// </summary>
		public FormaPagoSeguroVida FormaPago { get; set; }

		/// <summary>
		/// Suma asegurada para la cual se quiere simular el seguro de vida.
		/// </summary>
		public decimal SumaAsegurado { get; set; }
	}
}
