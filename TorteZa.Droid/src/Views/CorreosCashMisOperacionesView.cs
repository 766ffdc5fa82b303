/*
 * Shows the view model's grouped operations in one recycler list by flattening each group into its
 * key followed by its items. OnResume subscribes to the view model's property changes and fills
 * the list at once if data is already there. OnPause unsubscribes, so changes reach the list only
 * while the fragment is resumed. Each change to Operaciones rebuilds the whole items source.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.Collections.Generic;
using System.Linq;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CorreosCashMisOperacionesView")]
    public class CorreosCashMisOperacionesView : BaseFragment<CorreosCashMisOperacionesViewModel>
    {
        MvxRecyclerView rvOperaciones;

        protected override int FragmentId => Resource.Layout.fragment_correos_cash_mis_operaciones;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            rvOperaciones = view.FindViewById<MvxRecyclerView>(Resource.Id.rvOperaciones);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Added here and removed in OnPause, so each resume adds one handler. Changes made
            // while paused are picked up by the refill below when Operaciones is set.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            if (ViewModel?.Operaciones != null)
            {
                SetDataInListView();
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Operaciones))
            {
                SetDataInListView();
            }
        }

        private void SetDataInListView()
        {
            // A null or empty collection sets the items source to null instead of an empty
            // flattened list.
            if (ViewModel.Operaciones != null && ViewModel.Operaciones.Any())
            {
                var flattenedList = GetFlattenedList(ViewModel.Operaciones);
                rvOperaciones.ItemsSource = flattenedList;
            }
            else
            {
                rvOperaciones.ItemsSource = null;
            }
        }

        /// <summary>
        /// Returns an empty list for null input. Otherwise entries alternate between group keys and
        /// the items of that group.
        /// </summary>
        private List<object> GetFlattenedList(IList<ItemGroup<CorreosCashOperacionListItemViewModel>> groupedList)
        {
            var flattenedList = new List<object>();
            if (groupedList == null)
            {
                return flattenedList;
            }

            foreach (var group in groupedList)
            {
                // The key goes first so a header row comes before its items. For two groups of 2
                // and 3 items the list holds 7 entries: key, 2 items, key, 3 items.
                flattenedList.Add(group.Key);
                flattenedList.AddRange(group);
            }
            return flattenedList;
        }
    }
}
