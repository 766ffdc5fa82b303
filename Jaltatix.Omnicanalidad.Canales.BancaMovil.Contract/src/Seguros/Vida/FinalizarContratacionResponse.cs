using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// FechaEfecto is filled only when the signature state is done, so callers must handle null.
	/// </summary>
	public class FinalizarContratacionResponse : BaseApiResponse
    {
        /// <summary>
        /// Estado de la firma
        /// </summary>
        public EstadoFirmaContratacionSeguroVida EstadoFirma { get; set; }

		/// <summary>
		/// Fecha efecto del seguro.
		/// Se recibirá en la respuesta tan solo si la firma ha sido "Realizada".
		/// </summary>
		public DateTime? FechaEfecto { get; set; }
    }
}
