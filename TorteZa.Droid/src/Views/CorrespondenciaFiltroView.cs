/*
 * Modal toolbar activity for the correspondence filter screen. It sets its layout after the base
 * activity's OnCreate; the resume and pause overrides only call the base class.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Google.Android.Material.Tabs;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;

namespace TorteZa.Droid.Views
{
    [Activity]
    public class CorrespondenciaFiltroView : BaseModalToolbarActivity<CorrespondenciaFiltroViewModel>
    {
        protected override void OnCreate(Bundle savedInstance)
        {
            base.OnCreate(savedInstance);
            // Set after base.OnCreate, so whatever the base activity does there runs before this
            // layout exists.
            SetContentView(Resource.Layout.activity_correspondencia_filts);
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
