/*
 * Holder of a plans account: Clalf, name, birth date, an age stored as its own field, and
 * participant type.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class TitularDto
    {
        public string Clalf { get; set; }
        public string Titular { get; set; }
        public DateTime FechaNacimiento { get; set; }
        public int Edad { get; set; }
        public TipoParticipeEnum TipoParticipe { get; set; }
    }
}
