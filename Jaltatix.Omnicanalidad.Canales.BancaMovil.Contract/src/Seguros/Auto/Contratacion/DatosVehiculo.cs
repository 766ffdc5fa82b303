/*
 * Describes the vehicle being insured: make, model, codes for vehicle, use and sub-use,
 * registration date and plate, trailer, colour and optional renting terms.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    public class DatosVehiculo
    {
        public string Marca { get; set; } = default!;
        public string Modelo { get; set; } = default!;
        public string CodigoVehiculo { get; set; }
        public string CodigoUso { get; set; }
        public string CodigoSubUso { get; set; }
        /// <summary>
        /// A value type, so it holds DateTime.MinValue when never set.
        /// </summary>
        public DateTime FechaMatriculacion { get; set; } = default!;
        public string Matricula { get; set; } = default!;
        public bool TieneRemolque { get; set; } = default!;
        public UsoDelVehiculo UsoDelVehiculo { get; set; } = default!;
        public string Color { get; set; } = default!;
        /// <summary>
        /// Nullable, so a missing renting duration is null rather than zero.
        /// </summary>
        public int? DuracionRenting { get; set; } = default!;
        public string TipoPrimaRenting { get; set; } = default!;
    }
}
