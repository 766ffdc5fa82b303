/*
 * Consent response: Consiente is nullable, so a third, unset state exists beside yes and no; date,
 * office and origin follow.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.ConsentimientoTGSS
{
	public partial class ObtenerConsentimientoATGSSResponse : BaseApiResponse
	{
		public bool? Consiente { get; set; }

		public System.DateTime? FechaConsentimiento { get; set; }

		public string OficinaConsentimiento { get; set; }

		public OrigenConsultaConsentimiento OrigenConsentimiento { get; set; }

	}
}
