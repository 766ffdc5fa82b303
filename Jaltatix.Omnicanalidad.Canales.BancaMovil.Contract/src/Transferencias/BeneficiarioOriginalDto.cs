/*
 * Payee part of an original order (see OrdenOriginalDto): name, account class, card number and
 * account number.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class BeneficiarioOriginalDto
    {
		public string Nombre { get; set; }

		public string ClaseCuenta { get; set; }

		public string NumeroTarjeta { get; set; }

		public string NumeroCuenta { get; set; }
    }
}
