namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Filter of one chart series: a date range and the categories, category types, merchants and
    /// products it covers.
    /// </summary>
    public class Filtro
    {
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public List<string> IdsCategorias { get; set; }
        public List<string> TiposCategorias { get; set; }
        public List<int> IdsComercios { get; set; }
        public List<string> IdProductoPFM { get; set; }
    }
}
