namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System.Collections.Generic;

    /// <summary>
    /// Chart data, one series for each requested filter.
    /// </summary>
    public class SeriesResponse : BaseApiResponse
    {
        /// <summary>
        /// Datos de la gráfica.
        /// </summary>
        public IEnumerable<Serie> Series { get; set; }
    }
}
