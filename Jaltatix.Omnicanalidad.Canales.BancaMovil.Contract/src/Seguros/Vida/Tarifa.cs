using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{   
	/// <summary>
	/// PrimaAnual is the yearly premium; ImportePrima is the amount per installment under the
	/// chosen FormaPago.
	/// </summary>
	public class Tarifa {
        /// <summary>
        /// La prima anual a pagar.
        /// </summary>
        public decimal PrimaAnual { get; set; }

        /// <summary>
        /// El importe a pagar.
        /// </summary>
        public decimal ImportePrima { get; set; }

        /// <summary>
        /// La información de las coberturas de la tarifa.
        /// </summary>
        public IEnumerable<Cobertura> Coberturas { get; set; }
    }
}
