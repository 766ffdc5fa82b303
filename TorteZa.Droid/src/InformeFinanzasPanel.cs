using Android.Content;
using Android.Widget;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid
{
    /// <summary>
    /// The income and expense chart of a finance report, written from its screen: a panel holding the
    /// report's bar chart with both series (MyChart); the amounts are masked when the sensitive
    /// information is hidden.
    /// </summary>
    public class InformeFinanzasPanel : LinearLayout
    {
        public InformeFinanzasPanel(Context context, InformeFinanzasViewModel informe, bool ocultarInfoSensible) : base(context)
        {
            Orientation = Orientation.Vertical;
            MyChart = new CartesianBarChart(context, informe, true, true, false, ocultarInfoSensible);
            AddView(MyChart);
        }

        public CartesianBarChart MyChart { get; }
    }
}
