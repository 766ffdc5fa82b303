/*
 * Summary row for one dental simulation: operation id, simulation date, effective date and an
 * optional DNI.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental
{
    public class DatosBasicosSimulacionSeguroDental
    {
        public Guid IdOperacion { get; set; } = default!;
        public DateTime FechaSimulacion { get; set; } = default!;
        public DateTime FechaEfecto { get; set; } = default!;
        public string? Dni { get; set; } = default!;
    }
}
