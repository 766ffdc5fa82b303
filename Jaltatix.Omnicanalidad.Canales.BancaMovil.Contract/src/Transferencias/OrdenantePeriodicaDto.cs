/*
 * Periodic transfer orderer as account number, creator name and orderer name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class OrdenantePeriodicaDto
    {
		public string NumeroCuenta { get; set; }

		public string NombreCreador { get; set; }

		public string NombreOrdenante { get; set; }
    }
}
