using System;
using Android.Content;
using Android.Widget;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid
{
    /// <summary>
    /// The card of one subcategory in a finance category's detail, written from its screen: the
    /// subcategory's name, its total (masked when the sensitive information is hidden) and a bar of
    /// its share of the report's upper limit, which StartProgressAnimation fills.
    /// </summary>
    public class MisFinanzasChartPorCategoriaCardView : LinearLayout
    {
        private readonly ChartCategoriaPfm _categoria;
        private readonly ProgressBar _progreso;

        public MisFinanzasChartPorCategoriaCardView(Context context, ILocalizationHandler localizationHandler, ChartCategoriaPfm categoria, bool esIngresos) : base(context)
        {
            _categoria = categoria;
            Orientation = Orientation.Vertical;
            AddView(new CustomTextView(context) { Text = categoria.Categoria });
            AddView(new CustomTextView(context) { Text = categoria.ImporteDiscretoVisible ? categoria.ImporteDiscreto : categoria.TotalString });
            _progreso = new ProgressBar(context) { Max = 100 };
            AddView(_progreso);
        }

        public void StartProgressAnimation()
        {
            var porcentaje = _categoria.LimiteSuperior > 0 ? Math.Abs(_categoria.Total) * 100 / _categoria.LimiteSuperior : 0;
            _progreso.SetProgress((int)Math.Min(porcentaje, 100), true);
        }
    }
}
