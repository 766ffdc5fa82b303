/*
 * Asks to sign the dental pre-contract of this IdOperacion.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental
{
    public class FirmarPrecontratoSeguroDentalRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
