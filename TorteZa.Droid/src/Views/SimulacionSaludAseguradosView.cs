/*
 * Fragment that lists the insured people for a health simulation in an MvxRecyclerView. While the
 * fragment is resumed, it listens to the view model's PropertyChanged. It reassigns the list's
 * ItemsSource whenever Asegurados changes, and it also does so once on resume to catch any
 * collection set while the fragment was paused.
 */
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.DroidX.RecyclerView;
using System.ComponentModel;
using Android.OS;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Android.Runtime.Preserve(AllMembers = true)]
    public class SimulacionSaludAseguradosView :
        BaseFragment<SimulacionSaludAseguradosViewModel>
    {
        //Variables

        MvxRecyclerView rvAsegurados;

        protected override int FragmentId => Resource.Layout.view_simulacion_salud_asegurados;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                                        Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            rvAsegurados = view.FindViewById<MvxRecyclerView>(Resource.Id.rvAsegurados);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Subscribing before the first fill means a later Asegurados change also reaches the
            // list.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            // Covers a collection the view model already held before resume, when no handler was
            // attached to hear it being set.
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
            // Only a change of the Asegurados property triggers a refresh; changes to any other
            // property are ignored.
            if (e.PropertyName == nameof(ViewModel.Asegurados))
            {
                SetDataInListView();
            }
        }

        /// <summary>
        /// Assigns the current collection as the items source, or null when there is none, so the
        /// list is cleared rather than left showing rows from an earlier collection.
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
