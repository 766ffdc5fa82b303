/*
 * Periodic transfer payee with account number, card number and name, all plain strings.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class BeneficiarioPeriodicaDto
    {
		public string NumeroCuenta { get; set; }

		public string NumeroTarjeta { get; set; }

		public string Nombre { get; set; }
    }
}
