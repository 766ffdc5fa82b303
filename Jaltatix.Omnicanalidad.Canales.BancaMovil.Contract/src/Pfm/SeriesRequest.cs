namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System.Collections.Generic;
    
    /// <summary>
    /// Request for chart series, built either from one filter or from a list of filters.
    /// </summary>
    public class SeriesRequest
    {
        public SeriesRequest()
        {
        }

        /// <summary>
        /// Agrupar por periodos/bloques (Semanal: Medio - Mensual: Semanas - Anual: Meses).
        /// </summary>
        public bool AgruparPorPeriodos { get; set; }

        /// <summary>
        /// Period length that the series covers and that the grouping splits into blocks.
        /// </summary>
        public TipoPeriodicidad Periodicidad { get; set; }

        /// <summary>
        /// Filtro único.
        /// </summary>
        public Filtro Filtro { get; set; }

        /// <summary>
        /// Lista de filtros.
        /// </summary>
        public List<Filtro> FiltrosSeries { get; set; }

        /// <summary>
        /// Añade a cada punto de la serie las transacciones.
        /// </summary>
        public bool ObtenerTransacciones { get; set; }
    }
}
