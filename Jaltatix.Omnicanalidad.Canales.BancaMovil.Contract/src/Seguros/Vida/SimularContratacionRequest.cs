using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// Life insurance simulation; CaseId is needed only when SimularTarifa returned
	/// PrecisaCumplimentarCuestionario true, and Beneficiarios needs at least one entry.
	/// </summary>
	public class SimularContratacionRequest
	{
		/// <summary>
		/// Identificador del cuestionario de salud completado en el opentext.
		/// Solo será necesario indicarlo si la respuesta de la simulación de la tarifa nos indica true en el campo
		/// "PrecisaCumplimentarCuestionario".
		/// </summary>
		public string CaseId { get; set; }

        /// <summary>
		/// Forma de pago con la que se contratará el seguro de vida.
		/// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public FormaPagoSeguroVida FormaPago { get; set; }
        
		/// <summary>
		/// Suma asegurada para la cual se ha simulado el seguro de vida.
		/// </summary>
        public decimal SumaAsegurada { get; set; }

		/// <summary>
		/// Número de cuenta de cargo con la que se contratará el seguro de vida.
		/// </summary>
        public string NumeroCuentaCargo { get; set; }

		/// <summary>
		/// Fecha nacimiento del aseugrado.
		/// </summary>
        public DateTime FechaNacimiento { get; set; }

		/// <summary>
		/// Lista de beneficiarios del seguro.
		/// Se ha de enviar al menos 1 beneficiario.
		/// </summary>
        public List<BeneficiarioSeguroVida> Beneficiarios { get; set; }

		/// <summary>
		/// Nombre completo del tomador.
		/// </summary>
        public string NombreCompletoTomador { get; set; }
	}
}
