/*
 * Shows the view model's mailbox messages as a grouped list and asks for more pages when the user
 * scrolls to the bottom. Each change to Correspondencia rebuilds the recycler's items source from
 * a flattened list of group keys and their items. The list is only refilled on such a change while
 * the fragment is resumed, because OnResume does no initial fill. Scroll events test whether the
 * visible part reaches the end of the content and, if the view model allows paging, run the
 * load-more command.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CorrespondenciaView")]
    public class CorrespondenciaView : BaseFragment<CorrespondenciaViewModel>
    {
        MvxRecyclerView rvCorrespondencia;

        private List<ItemGroup<BuzonItemViewModel>> correspondencia;

        protected override int FragmentId => Resource.Layout.fragment_correspondencia;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            rvCorrespondencia = view.FindViewById<MvxRecyclerView>(Resource.Id.rvCorrespondencia);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            // Paired with the removal in OnPause, so scroll checks run only while the fragment is
            // resumed.
            rvCorrespondencia.ScrollChange += RvCorrespondencia_ScrollChange;
        }

        public override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

            rvCorrespondencia.ScrollChange -= RvCorrespondencia_ScrollChange;

            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every change replaces the whole items source instead of appending the newly loaded
            // page.
            if (e.PropertyName == nameof(ViewModel.Correspondencia))
            {
                var flattenedList = GetFlattenedList(ViewModel.Correspondencia);
                rvCorrespondencia.ItemsSource = flattenedList;
            }
        }

        /// <summary>
        /// Null input gives an empty list, which empties the recycler. Otherwise each group
        /// contributes its key, then its items.
        /// </summary>
        public List<object> GetFlattenedList(IList<ItemGroup<BuzonItemViewModel>> mensajes)
        {
            var flattenedList = new List<object>();
            if (mensajes == null)
            {
                return flattenedList;
            }

            foreach (var group in mensajes)
            {
                // The key ahead of its items becomes the header row, because the template selector
                // gives strings view type 0.
                flattenedList.Add(group.Key);
                flattenedList.AddRange(group);
            }

            return flattenedList;
        }

        /// <summary>
        /// Maps a tag position to an applied filter and runs the delete command for it.
        /// </summary>
        public void OnTagDeleted(int position)
        {
            // Positions are shifted by one from the filter list: position 3 selects element 2, and
            // position 0 or any index past Count is ignored.
            var index = position - 1;
            if (ViewModel.FiltrosAplicados != null && index >= 0 && index < ViewModel.FiltrosAplicados.Count())
            {
                var item = ViewModel.FiltrosAplicados.ElementAt(index);
                // The returned task is not awaited, so this method returns before the command
                // finishes.
                ViewModel.EliminarFiltroCommand.ExecuteAsync(item);
            }
        }

        private void RvCorrespondencia_ScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            // The range is the full content height and the extent is the visible height, both in
            // the recycler's scroll units.
            var totalHeight = rvCorrespondencia.ComputeVerticalScrollRange();
            var currentScrollPosition = rvCorrespondencia.ComputeVerticalScrollExtent();

            // Offset plus visible height reaching the range means the bottom is on screen. With
            // range 2000, extent 800 and offset 1200, the sum is 2000 and a load starts. The check
            // runs on every scroll event, and in this code only PermitirPaginacion limits repeat
            // calls.
            if (rvCorrespondencia.ComputeVerticalScrollOffset() + currentScrollPosition >= totalHeight && ViewModel.PermitirPaginacion)
            {
                ViewModel.CargarMasMensajesCommand.Execute();
            }
        }

        public List<ItemGroup<BuzonItemViewModel>> Correspondencia
        {
            get { return correspondencia; }
            set
            {
                correspondencia = value;

            }
        }
    }
}
