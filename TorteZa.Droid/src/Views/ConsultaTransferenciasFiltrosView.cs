/*
 * Shows the consultatransferenciasFiltros_view layout in its own activity built on
 * BaseModalToolbarActivity, instead of as a fragment in the main content frame like the
 * neighbouring screens.
 */
using Android.App;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Button;
using Google.Android.Material.Chip;
using TorteZa.Core;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Managers;
using Java.Lang.Annotation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Navigation;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [Activity]
    public class ConsultaTransferenciasFiltrosView : BaseModalToolbarActivity<ConsultaTransferenciasFiltrosViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            // base.OnCreate runs before SetContentView, the usual order for an Android activity.
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.consultatransferenciasFiltros_view);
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
