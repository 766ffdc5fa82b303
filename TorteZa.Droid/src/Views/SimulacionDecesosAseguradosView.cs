/*
 * Shows the insured people of a decesos simulation in an MvxRecyclerView and keeps the list's
 * ItemsSource pointed at the view model's Asegurados collection. The source is set on resume and
 * again whenever the view model reports an Asegurados property change. The listener is attached
 * only between OnResume and OnPause.
 */
using System.ComponentModel;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin.Visibility;
using MvvmCross.DroidX.RecyclerView;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame,
        true,
        isCacheableFragment: false
    )]
    public class SimulacionDecesosAseguradosView : BaseFragment<SimulacionDecesosAseguradosViewModel>
    {
        private MvxRecyclerView rvAsegurados;

        protected override int FragmentId => Resource.Layout.fragment_simulacion_decesos_asegurados;

        public override Android.Views.View OnCreateView(
            LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState
        )
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            rvAsegurados = view.FindViewById<MvxRecyclerView>(Resource.Id.rvAsegurados);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            // Covers data already loaded before the listener was attached, since no change
            // notification will arrive for it.
            if (ViewModel?.Asegurados != null)
            {
                SetDataInListView();
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the Asegurados property refreshes the list; all other property changes are
            // ignored.
            if (e.PropertyName == "Asegurados")
            {
                SetDataInListView();
            }
        }

        /// <summary>
        /// Both branches assign ItemsSource; a null collection clears the list rather than leaving
        /// the previous rows on screen.
        /// </summary>
        private void SetDataInListView()
        {
            if (ViewModel.Asegurados != null)
            {
                rvAsegurados.ItemsSource = ViewModel.Asegurados;
            }
            else
            {
                rvAsegurados.ItemsSource = null;
            }
        }
    }
}
