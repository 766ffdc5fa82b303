using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// IdOperacion must be passed on to IniciarContratacionRequest; Status may be null.
	/// </summary>
	public class SimularContratacionResponse : BaseApiResponse
    {
        /// <summary>
        /// Identificador de la operación.
        /// </summary>
        public Guid IdOperacion { get; set; }

		/// <summary>
		/// Status provisional con la finalidad de realizar pruebas desde apiweb.  
		/// </summary>
		public StatusSeguroVida? Status { get; set; }
    }
}
