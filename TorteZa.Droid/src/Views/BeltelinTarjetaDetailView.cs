/*
 * Fragment in the main activity's content frame, added to the back stack, that shows the
 * beltelin_tarjeta_detail_view layout. It adds no logic of its own: view creation and the
 * lifecycle overrides only defer to BaseFragment.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross;
using Android.Graphics;
using TorteZa.Core.Helpers;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(BeltelinMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BeltelinMainViewmodel")]
    public class BeltelinTarjetaDetailView : BaseFragment<BeltelinTarjetaDetailViewModel>
    {
        private View view;

        protected override int FragmentId => Resource.Layout.beltelin_tarjeta_detail_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base view is returned unchanged and also stored in the view field.
            view = base.OnCreateView(inflater, container, savedInstanceState);
            return view;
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
