/*
 * Lists the insured persons for the dental simulation by feeding the view model's Asegurados
 * collection to an MvxRecyclerView. On resume the list is filled from the current value if there
 * is one, and a PropertyChanged subscription refills it whenever Asegurados is reassigned; the
 * subscription is removed on pause.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.ComponentModel;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame_main,
        true)]
    [Register("torteza.droid.views.SimulacionDentalAseguradosView")]
    public class SimulacionDentalAseguradosView : BaseFragment<SimulacionDentalAseguradosViewModel>
    {
        private MvxRecyclerView rvAsegurados;
        protected override int FragmentId => Resource.Layout.simulacion_dental_asegurados_fragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            rvAsegurados = view.FindViewById<MvxRecyclerView>(Resource.Id.rvAsegurados);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Subscribing before the initial fill means a value assigned from now on is still
            // picked up through the event.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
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
            // Only a change to the Asegurados property itself triggers a refill. Changes to other
            // properties, or inside the collection, are left to the recycler's own binding.
            if (e.PropertyName == nameof(ViewModel.Asegurados))
                SetDataInListView();
        }
        private void SetDataInListView()
        {
            // A null collection clears the list rather than leaving the previous rows on screen.
            if (ViewModel.Asegurados != null)
                rvAsegurados.ItemsSource = ViewModel.Asegurados;
            else
                rvAsegurados.ItemsSource = null;


        }

    }
}
