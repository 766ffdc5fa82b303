/*
 * Orderer part of an original order: orderer and creator names and Nicis, plus the NumeroCuentaCCC
 * account.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
	public partial class OrdenanteOriginalDto
	{
		public string NombreOrdenante { get; set; }

		public string NiciOrdenante { get; set; }

		public string NombreCreador { get; set; }

		public string NiciCreador { get; set; }

		public string NumeroCuentaCCC { get; set; }
	}
}
