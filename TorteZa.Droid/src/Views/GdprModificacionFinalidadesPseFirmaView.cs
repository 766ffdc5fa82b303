/*
 * Signature fragment for a GDPR purposes change, shown in the main activity's content frame. It
 * inflates its layout through the base class and adds nothing else. The lifecycle overrides only
 * forward to the base class.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin.Color.Platforms.Android;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content_frame, true)]
    [Register("torteza.droid.views.GdprModificacionFinalidadesPseFirmaView")]
    public class GdprModificacionFinalidadesPseFirmaView : BaseFragment<GdprModificacionFinalidadesPseFirmaViewModel>
    {
        /// <summary>
        /// Layout resource this fragment hands to its base class. All on-screen content is declared
        /// there.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_gdpr_modificacion_finalidades_pse_firma;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base-inflated view is returned unchanged.
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }
    }
}
