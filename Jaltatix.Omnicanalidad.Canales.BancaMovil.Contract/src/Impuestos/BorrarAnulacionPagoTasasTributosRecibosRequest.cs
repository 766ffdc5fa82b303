using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    /// <summary>
    /// Identifies by its Guid the cancellation to delete.
    /// </summary>
    public class BorrarAnulacionPagoTasasTributosRecibosRequest
    {
        /// <summary>
        /// Id de operacion de la operacion
        /// </summary>
        public Guid IdOperacion { get; set; }
    }
}
