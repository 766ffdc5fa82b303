namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System.Collections.Generic;

    /// <summary>
    /// One chart series: its net total and mean, the totals per period and, when asked for, the
    /// transactions.
    /// </summary>
    public class Serie
    {
        public double Neto { get; set; }
        public double Media { get; set; }
        public IEnumerable<Agrupacion> Agrupaciones { get; set; }
        public IEnumerable<PfmTransaccion> Transacciones { get; set; }
    }
}
