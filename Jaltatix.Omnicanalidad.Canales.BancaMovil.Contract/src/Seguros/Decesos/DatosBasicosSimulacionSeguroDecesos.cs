/*
 * Summary row for one funeral simulation: operation id, simulation date and an optional DNI.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos
{
    public class DatosBasicosSimulacionSeguroDecesos
    {
        public Guid IdOperacion { get; set; } = default!;
        public DateTime FechaSimulacion { get; set; } = default!;
        public string? Dni { get; set; } = default!;
    }
}
