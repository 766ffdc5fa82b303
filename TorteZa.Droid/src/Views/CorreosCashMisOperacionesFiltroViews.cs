/*
 * Declares two modal activities, each built on the same modal toolbar base with its own view
 * model. Each one only sets its own layout after the base OnCreate.
 */
using Android.App;
using Android.OS;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Registered as an Android activity so it can be started as its own screen rather than as a
    /// fragment.
    /// </summary>
    [Activity]
    public class CorreosCashMisOperacionesFiltroIngresoView : BaseModalToolbarActivity<CorreosCashMisOperacionesFiltroIngresoViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Content view set after base.OnCreate, so the base class's setup runs first.
            SetContentView(Resource.Layout.CorreosCash_MisOperaciones_filtro_ingreso_view);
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

    [Activity]
    public class CorreosCashMisOperacionesFiltroRetiradaView : BaseModalToolbarActivity<CorreosCashMisOperacionesFiltroRetiradaViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Same order as the other activity, with the layout for this filter.
            SetContentView(Resource.Layout.CorreosCash_MisOperaciones_filtro_retirada_view);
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
