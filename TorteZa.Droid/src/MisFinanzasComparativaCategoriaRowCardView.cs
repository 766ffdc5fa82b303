using Android.Content;
using Android.Widget;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid
{
    /// <summary>
    /// The row of one category in the finance comparison, written from its screen: the category's
    /// name, its totals in the first and second period and the difference between them (each masked
    /// when the sensitive information is hidden).
    /// </summary>
    public class MisFinanzasComparativaCategoriaRowCardView : LinearLayout
    {
        public MisFinanzasComparativaCategoriaRowCardView(Context context, ILocalizationHandler localizationHandler, ChartCategoriaComparativaPfm categoria, bool ingresosSelected) : base(context)
        {
            AddView(new CustomTextView(context) { Text = categoria.Categoria });
            foreach (var importe in new[] { categoria.TotalPrimeroString, categoria.TotalSegundoString, categoria.NetoString })
                AddView(new CustomTextView(context) { Text = categoria.ImporteDiscretoVisible ? categoria.ImporteDiscreto : importe });
        }
    }
}
