/*
 * Request to start a multisignature operation over the given operation identifiers, with the
 * creator's name.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    public class IniciarOperacionMultifirmasRequest
    {
        public IEnumerable<string> Operaciones { get; set; }

        public string NombreCreador { get; set; }
    }
}
