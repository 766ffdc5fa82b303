/*
 * Shows the card-information step of the dental contract in the main content frame, hiding the
 * activity's footer bar while the fragment is resumed and bringing it back once the fragment
 * stops.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame_main,
        true)]
    [Register("torteza.droid.views.ContratacionDentalInformacionTarjetaView")]
    public class ContratacionDentalInformacionTarjetaView : BaseFragment<ContratacionDentalInformacionTarjetaViewModel>
    {
        private Toolbar toolbar;
        private View view;

        protected override int FragmentId => Resource.Layout.contratacion_dental_informacion_tarjeta_fragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The toolbar is looked up on the hosting activity, not in this fragment's layout, so
            // OnResume and OnStop rely on this having run first.
            view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.footer_bar);


            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The footer bar is hidden on every resume and shown again only in OnStop, so it stays
            // hidden while the fragment is paused but still visible.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();


        }
        public override void OnStop()
        {
            base.OnStop();
            toolbar.Visibility = ViewStates.Visible;

        }
    }
}
