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
        public CustomPieSeriesLabelRenderer(PieSeries p0) : base(p0)
        {
        }

        protected override string GetLabelText(DataPoint p0)
        {
            ValuePair valor = (ValuePair)p0.DataItem;
            return valor.valueY + "%";
        }
    }
}
