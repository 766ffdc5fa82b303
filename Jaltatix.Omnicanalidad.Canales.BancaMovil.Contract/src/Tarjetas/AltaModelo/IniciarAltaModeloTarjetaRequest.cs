/*
 * Start request for a card model registration, keyed only by an operation Guid.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo
{
    public class IniciarAltaModeloTarjetaRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
