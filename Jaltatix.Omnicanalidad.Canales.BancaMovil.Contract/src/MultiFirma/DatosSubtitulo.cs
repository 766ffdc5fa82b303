/*
 * One subtitle inside an operation group, with the operation types listed under it.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    public class DatosSubtitulo
    {
        public string Subtitulo { get; set; }
        public IEnumerable<TipoOperacion> TiposOperacion { get; set; }
    }
}
