/*
 * A payment purpose entry for a country and currency, with catalogue number, internal code and
 * description.
 */
using Newtonsoft.Json;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class PropositosDto
    {
		public string CodigoPais { get; set; }

		public string Moneda { get; set; }

		public int Catalogo { get; set; }

		public int CodigoInterno { get; set; }

		public string Descripcion { get; set; }

	}
}
