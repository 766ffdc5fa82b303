/*
 * Describes the payee of a transfer movement: IBAN, name, address, town, country, BIC data and an
 * optional Verification of Payee result.
 */
using Newtonsoft.Json;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class BeneficiarioMovimientoDto
    {
		public string Iban { get; set; }

		public string Nombre { get; set; }

		public string Domicilio { get; set; }

		public string Poblacion { get; set; }

		public string Pais { get; set; }

		public BicMovimientoDto DatosBic { get; set; }
		
		public VerificationOfPayeeResult? EstadoVoP { get; set; }

	}
}
