using Com.Telerik.Widget.Chart.Engine.DataPoints;
using Com.Telerik.Widget.Chart.Visualization.Behaviors;
using Com.Telerik.Widget.Chart.Visualization.PieChart;

namespace TorteZa.Droid.Entities.Charts.Renderers
{
    public class FinanzasPieLabelRenderer : PieSeriesLabelRenderer
    {
        public FinanzasPieLabelRenderer(PieSeries p0) : base(p0)
        {
        }

        protected override string GetLabelText(DataPoint p0)
        {
                      
            ValuePair valor = (ValuePair)p0.DataItem;
            // Label, a space, the value and a euro sign: label "Food" with 40 gives "Food 40€".
            // How the double prints depends on the current culture.
            return valor.valueX + " " + valor.valueY + "€";
        }
    }
}
