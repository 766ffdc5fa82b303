/*
 * Holds one chart point: a date, a Fecha string and a numeric value.
 */
using System;

namespace TorteZa.Core.ViewModels
{
    public class ChartDataPointPfm
    {
        public string Fecha { get; set; }
        public DateTime Date { get; set; }
        public double Valor { get; set; }
    }
}
