/*
 * Start request for deferring a movement, keyed only by an operation Guid.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion
{
    public class IniciarFinanciacionMovimientoAplazarRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
