/*
 * Provides an activity for the filter screen, based on BaseModalToolbarActivity. After the base
 * setup it inflates the agrupar_movimientos_aplazables_filtro layout. Its resume and pause
 * overrides only call the base class.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    [Activity]
    public class AgruparMovimientosAplazablesFiltroView : BaseModalToolbarActivity<AgruparMovimientosAplazablesFiltroViewModel>
    {
        protected override void OnCreate(Bundle savedInstance)
        {
            base.OnCreate(savedInstance);
            SetContentView(Resource.Layout.agrupar_movimientos_aplazables_filtro);
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
        }
    }
}
