/*
 * One person insured under a funeral policy: a birth date plus additional details.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion
{
    public class AseguradoDecesos
    {
        public DatosAdicionalesAsegurado DatosAdicionales { get; set; } = default!;
        public DateTime FechaNacimiento { get; set; } = default!;
    }
}
