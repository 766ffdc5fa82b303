using Com.Telerik.Widget.Chart.Engine.DataPoints;
using Com.Telerik.Widget.Chart.Visualization.PieChart;
using TorteZa.Droid.Entities;

namespace TorteZa.Droid
{
    /// <summary>
    /// Labels each slice of the fund composition doughnut with its share: a slice of 40 reads
    /// "40%".
    /// </summary>
    public class CustomPieSeriesLabelRenderer : PieSeriesLabelRenderer
    {
        public CustomPieSeriesLabelRenderer(PieSeries series) : base(series)
        {
        }

        protected override string GetLabelText(DataPoint dataPoint)
        {
            ValuePair valor = (ValuePair)dataPoint.DataItem;
            return valor.valueY + "%";
        }
    }
}
