/*
 * Start request for card contracting, keyed only by an operation Guid.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion
{
    public class IniciarContratacionTarjetaRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
