/*
 * Lists a goal's movements grouped under headers in a recycler view and opens a movement's detail
 * when an item is tapped. The view model's grouped Movimientos reaches the view through a binding
 * to the Movimientos property, whose setter flattens the groups into one list of keys and items
 * and assigns it together with the click command. The same rebuild runs again when
 * OcultarInfoSensible changes. MovimientosMetaTemplateSelector then picks a header or item layout
 * for each element of that flat list, and the toolbar swap follows the other dashboard fragments.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.AppCompat.App;
using Com.Telerik.Widget.List;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Converters;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin.Messenger;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainContent, true)]
    [Register("torteza.droid.views.DashboardMetaMovimientosView")]
    public class DashboardMetaMovimientosView
      : BaseFragment<DashboardMetaMovimientosViewModel>
    {
        private global::MvvmCross.DroidX.RecyclerView.MvxRecyclerView rvMovimientos;

        private ICommand itemClickCommand;

        AndroidX.AppCompat.Widget.Toolbar toolbar;
        View toolbarContainer;

        private ObservableCollection<ItemGroup<MovimientosMetaItemViewModel>> movimientos;

        protected override int FragmentId => Resource.Layout.fragment_dashboard_meta_movimientos;

        public ICommand ItemClickCommand
        {
            get
            {
                // Created lazily on first use and then reused, so every rebuild assigns the same
                // command instance to the recycler view.
                return itemClickCommand ?? (itemClickCommand = new MvxCommand<object>(ItemClicked));
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            toolbarContainer = view.FindViewById<View>(Resource.Id.toolbarContainer);

            rvMovimientos = view.FindViewById<global::MvvmCross.DroidX.RecyclerView.MvxRecyclerView>(Resource.Id.rvMovimientos);

            // Applying the binding calls the Movimientos setter with the view model's collection,
            // which writes to rvMovimientos, so the lookup above must come first.
            var bindingSet = this.CreateBindingSet<DashboardMetaMovimientosView, DashboardMetaMovimientosViewModel>();
            bindingSet.Bind(this).For(v => v.Movimientos).To(vm => vm.Movimientos);
            bindingSet.Apply();

            return view; 
        }

        public override void OnResume()
        {
            base.OnResume();

            toolbar.Visibility = ViewStates.Gone;
            toolbarContainer.Visibility = ViewStates.Visible;
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void OnPause()
        {
            if (toolbarContainer != null)
            { 
                toolbarContainer.Visibility = ViewStates.Gone;
            }

            if (toolbar != null)
            { 
                toolbar.Visibility = ViewStates.Visible;
            }

            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only OcultarInfoSensible triggers a rebuild; reassigning ItemsSource binds every row
            // again after the flag changes. A null or empty collection leaves the current list
            // untouched.
            if (e.PropertyName == nameof(DashboardMetaMovimientosViewModel.OcultarInfoSensible))
            {
                if (ViewModel?.Movimientos != null && ViewModel.Movimientos.Any())
                {
                    var flattenedList = GetFlattenedList(ViewModel.Movimientos);
                    rvMovimientos.ItemsSource = flattenedList;
                    rvMovimientos.ItemClick = ItemClickCommand;
                }
            }
        }

        public List<object> GetFlattenedList(IList<ItemGroup<MovimientosMetaItemViewModel>> mensajes)
        {
            // Each group's Key precedes its members: groups A:[x, y] and B:[z] give [A, x, y, B,
            // z]. A null input yields an empty list, and an empty group still contributes its key.
            var flatList = new List<object>();

            if (mensajes == null) return flatList;

            foreach (var tituloMensajes in mensajes)
            {
                flatList.Add(tituloMensajes.Key);

                flatList.AddRange(tituloMensajes);
            }

            return flatList;
        }

        public ObservableCollection<ItemGroup<MovimientosMetaItemViewModel>> Movimientos
        {
            get
            {
                return movimientos;
            }
            set
            {
                movimientos = value;
                if (value != null)
                {
                    // The flat list is built from ViewModel.Movimientos rather than from value; a
                    // null value only clears the stored field and leaves the recycler view as it
                    // was.
                    var flattenedList = GetFlattenedList(ViewModel.Movimientos);
                    rvMovimientos.ItemsSource = flattenedList;
                    rvMovimientos.ItemClick = ItemClickCommand;
                }
            }
        }

        private void ItemClicked(object obj)
        {
            // Only MovimientosMetaItemViewModel entries are passed to the view model's detail
            // command; any other element of the flat list is ignored.
            if (obj is MovimientosMetaItemViewModel movimientoItemViewModel)
            {
                ViewModel.VerDetalleMovimientoCommand.Execute(movimientoItemViewModel);
            }
        }
    }

    public class MovimientosMetaTemplateSelector : MvvmCross.DroidX.RecyclerView.ItemTemplates.IMvxTemplateSelector
    {
        public int ItemTemplateId { get; set; } = Resource.Layout.movimiento_item;

        /// <summary>
        /// String elements get view type 0 and everything else gets 1; GetItemLayoutId maps 0 to
        /// the header layout and any other type to ItemTemplateId, which defaults to
        /// movimiento_item but can be reassigned.
        /// </summary>
        public int GetItemViewType(object item)
        {
            if (item is string)
            {
                return 0;
            }

            return 1;
        }

        public int GetItemLayoutId(int viewType)
        {
            if (viewType == 0)
            { 
                return Resource.Layout.item_cabecera_movimientos;
            }

            return ItemTemplateId;
        }
    }
}
