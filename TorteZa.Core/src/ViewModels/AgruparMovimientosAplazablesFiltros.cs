using System;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The filters of the movements that can be deferred together: a period, picked by one of
    /// the quick options or by dates, and an amount range.
    /// </summary>
    public class AgruparMovimientosAplazablesFiltros
    {
        public bool MesAnteriorSeleccionado { get; set; }
        public bool Ultimos90DiasSeleccionado { get; set; }
        public bool AñoActualSeleccionado { get; set; }
        public DateTime? FechaInicio { get; set; }
        public DateTime? FechaFin { get; set; }
        public double? ImporteMinimo { get; set; }
        public double? ImporteMaximo { get; set; }
    }
}
