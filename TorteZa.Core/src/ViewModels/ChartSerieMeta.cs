/*
 * Plain data holders for a chart: a named series and its points, each with a text date, a DateTime
 * and a value.
 */
using System;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels;

public class ChartSerieMeta
{
        public string Nombre { get; set; }
        public IEnumerable<ChartDataPointMeta> Valores { get; set; }
}

public class ChartDataPointMeta
{
    public string Fecha { get; set; }
    public DateTime Date { get; set; }
    public double Valor { get; set; }
}
