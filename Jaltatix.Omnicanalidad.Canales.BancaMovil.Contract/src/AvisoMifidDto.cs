/*
 * Carries a notice as a title and two ordered string sequences: paragraphs and manuscript texts.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract
{
    public class AvisoMifidDto
    {
        public string Titulo { get; set; }
        public IEnumerable<string> Parrafos { get; set; }
        public IEnumerable<string> TextosManuscritos { get; set; }
    }
}
