/*
 * Bank identification for a movement's payee: BIC code plus the bank's name, city, branch and
 * country.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class BicMovimientoDto
    {
		public string Bic { get; set; }

		public string Banco { get; set; }

		public string Ciudad { get; set; }

		public string Sucursal { get; set; }

		public string Pais { get; set; }

	}
}
