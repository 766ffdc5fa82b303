using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// Response de la simulación de la tarifa.
	/// </summary>
	public class SimularTarifaResponse : BaseApiResponse
	{
		/// <summary>
		/// Identificador de la cumplimentación del cuestionario.
		/// En caso de no tener que cumplimentarlo devolveremos un string empy.
		/// </summary>
		public string CaseId { get; set; }

		/// <summary>
		/// Url del cuestionario a cumplimentar.
		/// En caso de no tener que cumplimentarlo devolveremos un string empty.
		/// </summary>
		public string UrlCuestionario { get; set; }

		/// <summary>
		/// Indica si es necesario cumplimentar el cuestionario.
		/// </summary>
		public bool PrecisaCumplimentarCuestionario { get; set; }

        /// <summary>
        /// Los datos básicos de la tarifa.
        /// </summary>
        public Tarifa Tarifa { get; set; }

        /// <summary>
        /// La fecha en que tendría efecto el seguro.
        /// </summary>
        public DateTime FechaEfecto { get; set; }

		/// <summary>
		/// Status provisional con la finalidad de realizar pruebas desde apiweb.  
		/// </summary>
		public StatusSeguroVida? Status { get; set; }
    }
}
