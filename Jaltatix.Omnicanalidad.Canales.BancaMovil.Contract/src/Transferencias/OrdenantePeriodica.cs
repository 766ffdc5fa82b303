/*
 * Orderer of a periodic transfer, with the account both as NumeroCuentaCcc and IBAN, creator name,
 * orderer Nici and name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
	public partial class OrdenantePeriodica
	{
		public string NumeroCuentaCcc { get; set; }

		public string Iban { get; set; }

		public string NombreCreador { get; set; }

		public string NiciOrdenante { get; set; }

		public string NombreOrdenante { get; set; }
	}
}
