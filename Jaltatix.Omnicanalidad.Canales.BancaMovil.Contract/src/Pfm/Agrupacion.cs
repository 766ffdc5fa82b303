namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System;

    /// <summary>
    /// Totals of a series for one period.
    /// </summary>
    public class Agrupacion
    {
        public double Neto { get; set; }
        public double TotalPositivo { get; set; }
        public double TotalNegativo { get; set; }
        public DateTime Fecha { get; set; }
    }
}
