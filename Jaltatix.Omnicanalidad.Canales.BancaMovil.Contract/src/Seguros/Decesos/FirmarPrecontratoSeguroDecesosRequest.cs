/*
 * Asks to sign the pre-contract of the operation with this IdOperacion.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos
{
    public class FirmarPrecontratoSeguroDecesosRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
