using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// IdOperacion must be the value returned by SimularContratacion, so simulation always comes
	/// before this call.
	/// </summary>
	public class IniciarContratacionRequest
    {
        /// <summary>
        /// Identificador de la operación recibido en la respuesta de SimularContratacion.
        /// </summary>
        public Guid IdOperacion { get; set; }
    }
}
