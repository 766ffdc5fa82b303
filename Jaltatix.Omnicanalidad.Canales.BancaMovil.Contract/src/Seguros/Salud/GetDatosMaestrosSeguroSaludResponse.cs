using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud
{
    /// <summary>
    /// clase con la response de get datos maestros.
    /// </summary>
    public class GetDatosMaestrosSeguroSaludResponse : BaseApiResponse
    {
        /// <summary>
        /// Las formas de pago de Seguro de Salud.
        /// </summary>
        public IEnumerable<KeyValuePair<FormaPagoSeguroSalud, string>> FormasPago { get; set; }

        /// <summary>
        /// Provincias.
        /// </summary>
        public IEnumerable<ProvinciaDto> Provincias { get; set; }

        /// <summary>
        /// Los tipos de vía.
        /// </summary>
        public IEnumerable<TipoVia> TiposDeVia { get; set; }

		/// <summary>
		/// Url del documento pdf que contiene la información previa al contrato del seguro de salud.
		/// </summary>
		public string UrlDocumentoInformacionPrevia { get; set; }

		/// <summary>
		/// Url del documento pdf que contiene la información previa al contrato del seguro de salud. (Pública)
		/// </summary>
		public string UrlPublicidadCondiciones { get; set; }

		/// <summary>
		/// Url del documento pdf que contiene las condiciones particulares, generales y especiales del seguro de salud.
		/// </summary>
		public string UrlCondicionesParticularesGeneralesEspeciales {get; set; }

		/// <summary>
		/// Url que contiene las coberturas del seguro de salud integral.
		/// </summary>
		public string UrlCoberturasIntegral { get; set; }

		/// <summary>
		/// Url que contiene las coberturas del seguro de salud active.
		/// </summary>
		public string UrlCoberturasActive { get; set; }

		/// <summary>
		/// Url que contiene las coberturas del seguro de salud prestige.
		/// </summary>
		public string UrlCoberturasPrestige { get; set; }

		/// <summary>
		///	Url que contiene las coberturas del seguro de salud medical.
		/// </summary>
		public string UrlCoberturasMedical { get; set; }

		/// <summary>
		/// Texto del clausulado del tratatamiento de datos personales para el envio de publicidad.
		/// </summary>
		public string TextoTratamientoDatosPersonalesPublicidad { get; set; }

		/// <summary>
		/// Texto del clausulado de las condiciones de la operación.
		/// </summary>
		public string TextoInfoDatosSimulacion { get; set; }

		/// <summary>
		///		Documento condiciones seguro de salud.
		/// </summary>
		public string TextoCondicionesLegalesSeguroSalud { get; set; }

		/// <summary>
		///		Informaciñon relevente de la contratación.
		/// </summary>
		public string TextoInfoRelevanteContratacion { get; set; }
    }
}
