/*
 * Orderer of a transfer movement: IBAN, name, Nici and Clalf.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class OrdenanteMovimientoDto
    {
		public string Iban { get; set; }

		public string Nombre { get; set; }

		public string Nici { get; set; }

		public string Clalf { get; set; }

	}
}
