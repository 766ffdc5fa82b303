/*
 * Request carrying an optional conditions version; null leaves the version unspecified.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos
{
    public class ContratoCondicionesFamiliaAceptadasRequest
    {
        public int? Version { get; set; }
    }
}
