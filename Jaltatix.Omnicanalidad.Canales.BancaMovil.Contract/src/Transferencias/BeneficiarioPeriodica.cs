/*
 * Payee of a periodic transfer, given by name, card number and NumeroCuentaCcc.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
	public partial class BeneficiarioPeriodica
	{
		public string Nombre { get; set; }

		public string NumeroTarjeta { get; set; }

		public string NumeroCuentaCcc { get; set; }
	}
}
