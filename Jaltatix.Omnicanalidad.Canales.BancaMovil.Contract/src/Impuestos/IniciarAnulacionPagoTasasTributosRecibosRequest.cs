using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    /// <summary>
    /// The id of the original payment whose cancellation starts here.
    /// </summary>
    public class IniciarAnulacionPagoTasasTributosRecibosRequest
    {
        /// <summary>
        /// Id de operacion de la operacion
        /// </summary>
        public Guid IdOperacionPadre { get; set; }
    }
}
