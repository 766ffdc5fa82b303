using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// Master data for the life flow; the LimitesSumaAsegurado range bounds the amount sent in
	/// SimularTarifaRequest.
	/// </summary>
	public class GetDatosMaestrosResponse
	{
		/// <summary>
		/// Formas de pago.
		/// </summary>
        public IEnumerable<FormaPagoSeguroVida> FormasPago { get; set; }

		/// <summary>
		/// Límites de la suma asegurada.
		/// </summary>
        public LimitesSumaAsegurado LimitesSumaAsegurado { get; set; }

		/// <summary>
		/// Texto del tratamiento de datos para publicidad.
		/// </summary>
        public string TextoTratamientoDatosPublicidad { get; set; }

		/// <summary>
		/// Textos que conforman la pantalla welcome del seguro de vida.
		/// </summary>
        public TextosWelcome TextosWelcome { get; set; }

		/// <summary>
		/// Textos que conforman las coberturas del seguro de vida.
		/// </summary>
		public TextosCoberturas TextosCoberturas { get; set; }

		/// <summary>
		/// Datos de la persona que consta en Visión 360.
		/// </summary>
        public DatosPersona DatosPersona { get; set; }
	}
}
