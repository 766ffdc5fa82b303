/*
 * One titled group of operation filters, split into subtitles that list operation types.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    public class DatosOperacion
    {
        public string Titulo { get; set; }
        public IEnumerable<DatosSubtitulo> Subtitulos { get; set;}
    }
}
