/*
 * Fund subclass control data as a list of groups. Each group is numbered by Grupo and holds funds,
 * each with a value key, a short name and an optional minimum amount.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class GetFondosSubclasesResponse
    {
        public IEnumerable<FondosControlSubclase> FondosControlSubclases { get; set; }
	}

    public class FondosControlSubclase
    {
		public int Grupo { get; set; }
        public IEnumerable<FondoControlSubclase> Fondos { get; set; }
    }

    public class FondoControlSubclase
    {
		public string ClaveValor { get; set; }
		public string NombreAbreviado { get; set; }
		/// <summary>
		/// Nullable, so a fund may carry no minimum at all.
		/// </summary>
		public decimal? ImporteMinimo { get; set; }
	}
}
