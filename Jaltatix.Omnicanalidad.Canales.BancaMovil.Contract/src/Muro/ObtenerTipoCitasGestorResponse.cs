/*
 * Response listing the manager appointment types as key-value string pairs.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class ObtenerTipoCitasGestorResponse
    {
        public IEnumerable<KeyValuePair<string, string>> TipoCitas { get; set; }
    }
}
