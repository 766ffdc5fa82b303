/*
 * Base insured-person data: sex plus birth date, which reads DateTime.MinValue if never set.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
    public class AseguradoBase
    {
        public Sexo Sexo { get; set; }
        public DateTime FechaNacimiento { get; set; }
    }
}
