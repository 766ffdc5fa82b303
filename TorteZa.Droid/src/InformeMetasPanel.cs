using Android.Content;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid
{
    /// <summary>
    /// The income and expense chart of a savings goal, written from its screen: a panel holding an
    /// optional header view, the goal's bar chart with both series (MyChart) and an optional footer
    /// view; the amounts are masked when the sensitive information is hidden.
    /// </summary>
    public class InformeMetasPanel : LinearLayout
    {
        public InformeMetasPanel(Context context, InformeMetasViewModel informe, bool ocultarInfoSensible, View cabecera, View pie) : base(context)
        {
            Orientation = Orientation.Vertical;
            MyChart = new CartesianBarChartMetas(context, informe, true, true, false, ocultarInfoSensible);
            if (cabecera != null)
                AddView(cabecera);
            AddView(MyChart);
            if (pie != null)
                AddView(pie);
        }

        public CartesianBarChartMetas MyChart { get; }
    }
}
