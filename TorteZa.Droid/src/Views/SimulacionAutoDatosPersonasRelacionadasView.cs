/*
 * Displays a view-model-bound layout and, on every return to the foreground, asks the view model
 * to raise change notifications for all its properties so bound controls re-read their values.
 * Beyond that it only passes lifecycle calls to the base fragment.
 */
using Android.Content;
using Android.Net;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AndroidX.AppCompat.Widget;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame)]
    public class SimulacionAutoDatosPersonasRelacionadasView : BaseFragment<SimulacionAutoDatosPersonasRelacionadasViewModel>
    {
        private View view;

        protected override int FragmentId => Resource.Layout.viewAuto_simulacionautodatospersonasrelacionadas;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // The base fragment inflates the layout named by FragmentId and returns its root.
            view = base.OnCreateView(inflater, container, savedInstanceState);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Refreshes every binding after base.OnResume; the null-conditional skips this when no
            // view model is attached.
            ViewModel?.RaiseAllPropertiesChanged();
        }

        public override void OnPause()
        {
            base.OnPause();
        }
    }
}
