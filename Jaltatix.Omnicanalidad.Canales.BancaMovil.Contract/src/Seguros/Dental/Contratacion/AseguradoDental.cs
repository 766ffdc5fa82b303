/*
 * One insured person for dental cover: a birth date and optional additional details.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    public class AseguradoDental
    {
        public DateTime FechaNacimiento { get; set; } = default!;
        public DatosAdicionalesAseguradoDentalDto? DatosAdicionales { get; set; } = default!;
    }
}
