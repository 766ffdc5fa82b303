/*
 * Fragment that lists operation links grouped under header rows. Groups come from the view model
 * both through binding and through a PropertyChanged handler that runs while resumed, and both
 * paths flatten every group into a header followed by its links. Tapping a row runs a cached
 * command that passes Enlace items to the view model and ignores header rows. Also defines
 * HeaderOperativasGroup, the header row model that the featured-operations edit view builds as
 * well.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AndroidX.RecyclerView.Widget;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.nav_host_fragment_content_menu, true)]

    public class OperativasView : BaseFragment<OperativasViewModel>
    {
        private MvxRecyclerView rvOperativas;
        private IMvxCommand<object> _operativaItemSelectedCommand;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            rvOperativas = view.FindViewById<MvxRecyclerView>(Resource.Id.rvOperativas);

            rvOperativas.SetLayoutManager(new AndroidX.RecyclerView.Widget.LinearLayoutManager(this.Context));

            // A single-column spacing decoration puts 2dp, converted to pixels, between rows.
            rvOperativas.AddItemDecoration(new GridSpacingItemDecoration(1, DimensionHelper.DipToPx(this.Context, 2), false));
            // Row taps go through a lazily created command.
            rvOperativas.ItemClick = OperativaItemSelectedCommand;
            var set = this.CreateBindingSet<OperativasView, OperativasViewModel>();

            // The binding sets this view's GroupedItems, whose setter rebuilds the list from the
            // view model.
            set.Bind(this).For(v => v.GroupedItems).To(vm => vm.GroupedItems);

            set.Apply();
            return view;
        }
        public override void OnResume()
        {
            base.OnResume();
            // Paired with the removal in OnPause, so list updates only apply while resumed.
            this.ViewModel.PropertyChanged += this.ViewModel_PropertyChanged;
        }
        public override void OnPause()
        {
            base.OnPause();
            this.ViewModel.PropertyChanged -= this.ViewModel_PropertyChanged;
        }
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.GroupedItems))
            {
                // Reads the view model's groups directly rather than this view's bound copy.
                rvOperativas.ItemsSource = GetFlattenedList(ViewModel.GroupedItems.ToList());
            }

        }

        public IMvxCommand<object> OperativaItemSelectedCommand
        {
            get
            {
                // Created on first access and cached, so the recycler keeps the same command
                // instance.
                return _operativaItemSelectedCommand ?? (_operativaItemSelectedCommand = new MvxCommand<object>(item =>
                {
                    ExecuteOperativaItemSelectedCommand(item);
                }));
            }
        }

        private void IniciarListOperativas()
        {
            // Builds from ViewModel.GroupedItems, not the value just given to the setter; does
            // nothing until the recycler exists.
            if (ViewModel.GroupedItems != null && rvOperativas != null)
            {
                var flattenedList = GetFlattenedList(ViewModel.GroupedItems.ToList());
                rvOperativas.ItemsSource = flattenedList;
            }
        }

        /// <summary>
        /// Every group gives a header and then its items, with no filtering. For example, groups of
        /// 2 and 3 links give 7 rows.
        /// </summary>
        private List<object> GetFlattenedList(List<OperativasGroup> groupedList)
        {
            var flattenedList = new List<object>();
            if (groupedList == null)
                return flattenedList;

            foreach (var group in groupedList)
            {
                var groupHeader = new HeaderOperativasGroup
                {
                    Titulo = group.Key,
                    Mensaje = group.Mensaje,
                    EditarOperacionesVisible = group.EditarOperacionesVisible,
                    EditarOperacionesDestacadasCommand = group.EditarOperacionesDestacadasCommand
                };
                flattenedList.Add(groupHeader);
                flattenedList.AddRange(group);
            }
            return flattenedList;
        }

        private void ExecuteOperativaItemSelectedCommand(object item)
        {
            // Header rows and any other non-Enlace items are ignored.
            var operativa = item as Enlace;
            if (operativa != null)
            {
                ViewModel.OperativaSelectedCommand.Execute(operativa);
            }
        }

        public List<OperativasGroup> GroupedItems
        {
            get => _GroupedItems;
            set
            {
                _GroupedItems = value;
                IniciarListOperativas();
            }
        }
        protected override int FragmentId => Resource.Layout.fragment_generic_operativas;
        List<OperativasGroup> _GroupedItems;
    }

    /// <summary>
    /// Header row data. Each screen fills only the fields it needs, so title, message, edit
    /// visibility and the two commands may stay at their default values.
    /// </summary>
    class HeaderOperativasGroup
    {
        public string Titulo { get; set; }
        public bool EditarOperacionesVisible { get; set; }
        public IMvxAsyncCommand EditarOperacionesDestacadasCommand { get; internal set; }
        public string Mensaje { get; internal set; }
        public IMvxAsyncCommand<EnlaceOperacionDestacada> AñadirEliminarEnlaceCommand { get; internal set; }
    }
}
