using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Modal activity for searching the fund to buy (or to transfer to) in a fund family.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    [Register("torteza.droid.views.CompraFondoInversionBuscadorView")]
    public class CompraFondoInversionBuscadorView : BaseModalToolbarActivity<CompraFondoInversionBuscadorViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.comprafondo_inversion_buscador_view);
        }
    }
}
