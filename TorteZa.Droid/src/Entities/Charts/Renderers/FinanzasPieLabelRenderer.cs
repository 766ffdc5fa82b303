/*
 * Pie series label renderer whose label shows each slice's ValuePair as its text, a space, its
 * amount and a euro sign.
 */
using Com.Telerik.Widget.Chart.Engine.DataPoints;
using Com.Telerik.Widget.Chart.Visualization.Behaviors;
using Com.Telerik.Widget.Chart.Visualization.PieChart;

namespace TorteZa.Droid.Entities.Charts.Renderers
{
    public class FinanzasPieLabelRenderer : PieSeriesLabelRenderer
    {
        public FinanzasPieLabelRenderer(PieSeries series) : base(series)
        {
        }

        protected override string GetLabelText(DataPoint dataPoint)
        {
                      
            // DataItem must be a ValuePair; for example ("Rent", 250) gives "Rent 250€".
            ValuePair valor = (ValuePair)dataPoint.DataItem;
            return valor.valueX + " " + valor.valueY + "€";
        }
    }
}
