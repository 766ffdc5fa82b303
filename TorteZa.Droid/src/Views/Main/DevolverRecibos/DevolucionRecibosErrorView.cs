/*
 * Hosts the DevolucionRecibosErrorViewModel screen in MainViewModel's content_frame and hides the
 * host activity's toolbar while the fragment is resumed. The toolbar is found in OnCreateView,
 * hidden in OnResume and shown again in OnPause, so the two calls stay paired across every resume
 * and pause.
 */
using Android.App;
using Android.Content;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using static Android.Views.ViewTreeObserver;

namespace TorteZa.Droid.Views.Main.DevolverRecibos
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Android.Runtime.Register("torteza.droid.views.DevolucionRecibosErrorView")]
    public class DevolucionRecibosErrorView : BaseFragment<DevolucionRecibosErrorViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.devolverrecibo_error_fragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Searched on the Activity because the toolbar lives in the host layout, not in this
            // fragment's view.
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

            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
