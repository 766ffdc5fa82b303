/*
 * Request holding a non-nullable version number, so zero is sent when unset.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos
{
    public class GuardarAceptacionContratoCondicionesFamiliaRequest
    {
        public int Version { get; set; }
    }
}
