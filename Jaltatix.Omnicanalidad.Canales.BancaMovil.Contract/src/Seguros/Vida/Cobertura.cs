using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// One cover with its insured capital.
	/// </summary>
	public class Cobertura
    {
        /// <summary>
        /// La descripción de la cobertura.
        /// </summary>
        public string Descripcion { get; set; }

        /// <summary>
        /// El capital de la cobertura.
        /// </summary>
        public decimal Capital { get; set; }
    }
}
