/*
 * Fragment for the health contract card information step, placed in the main content frame and
 * added to the back stack. It caches the host activity's toolbar when the view is created. It
 * hides the toolbar each time the fragment resumes and shows it again once the fragment stops, so
 * other screens in the same activity get it back.
 */
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Helpers;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.App;
using Android.OS;
using Android.Runtime;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Preserve(AllMembers = true)]
    public class ContratacionSaludInformacionTarjetaView : BaseFragment<ContratacionSaludInformacionTarjetaViewModel>
    {
        Toolbar toolbar;
        View view;

        protected override int FragmentId => Resource.Layout.view_contratacion_salud_informacion_tarjeta;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                                          Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // Must run before OnResume, which dereferences this field without a null check.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Without this the toolbar would stay hidden for the next fragment shown in the
            // activity.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
