/*
 * Fragment whose only behaviour beyond its base class is hiding the host activity's toolbar while
 * it is in the foreground. The toolbar is looked up on the activity in OnCreateView and hidden in
 * OnResume. It is made visible again in OnStop, so the screens shown after this one get it back.
 * OnPause only forwards to the base class.
 */
using Android.OS;
using Android.Webkit;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using AndroidX.Core.Widget;
using Android.Content;

namespace TorteZa.Droid.Views.Meta.OperativasMetodosAhorro.EliminarMetodoAhorro
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class EliminarMetodoAhorroRedondeoFirmaView : BaseFragment<EliminarMetodoAhorroRedondeoFirmaViewModel>
    {
        /// <summary>
        /// The AndroidX Toolbar, owned by the activity rather than this fragment.
        /// </summary>
        Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.EliminarMetodoAhorro;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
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
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
