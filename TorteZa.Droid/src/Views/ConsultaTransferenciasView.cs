/*
 * Shows a recycler list of movements, two expandable sections and a row of tags for the applied
 * filters. The expanded state is synced both ways: bindings push CuentaExpanded and
 * MovimientoExpanded into the helper properties, and user toggles are written back to the view
 * model. Tags are rebuilt when FiltrosAplicados changes, and deleting one runs
 * EliminarFiltroCommand. Scrolling to the end asks for another page. All handlers are attached
 * only between OnResume and OnPause.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Java.Util.Concurrent.Atomic;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.DroidX.RecyclerView;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;
using Java.Interop;


namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConsultaTransferenciasView")]
    public class ConsultaTransferenciasView : BaseFragment<ConsultaTransferenciasViewModel>, TagsView.IOnTagDeleteListener
    {
        private View view;

        ExpandableLayout elCuentas, elMovimientos;
        private TagsView filtersTagsView;
        private MvxRecyclerView rvMovimientos;

        protected override int FragmentId => Resource.Layout.consultatransferencias_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            rvMovimientos = view.FindViewById<MvxRecyclerView>(Resource.Id.recyclerView);

            elCuentas = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentas);
            elMovimientos = view.FindViewById<ExpandableLayout>(Resource.Id.elMovimientos);

            filtersTagsView = view.FindViewById<TagsView>(Resource.Id.tagsView);
            // The fragment itself receives tag deletions through OnTagDeleted.
            filtersTagsView.setOnTagDeleteListener(this);

            var set = this.CreateBindingSet<ConsultaTransferenciasView, ConsultaTransferenciasViewModel>();

            // A change to CuentaExpanded in the view model reaches CuentasExpandedHelper, which
            // opens or closes elCuentas.
            set.Bind<ConsultaTransferenciasView>(this)
                .For(v=>v.CuentasExpandedHelper)
                .To(vm => vm.CuentaExpanded);

            set.Bind<ConsultaTransferenciasView>(this)
                .For(v => v.MovimientoExpandedHelper)
                .To(vm => vm.MovimientoExpanded);

            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            elCuentas.OnExpandedChanged += Expandable_OnExpandedChanged;
            elMovimientos.OnExpandedChanged += Expandable_OnExpandedChanged;
            this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            // Raising FiltrosAplicados after subscribing rebuilds the tags on every resume, since
            // changes made while paused were not heard; the subscription must come first or this
            // event is missed.
            ViewModel.RaisePropertyChanged("FiltrosAplicados");
            rvMovimientos.ScrollChange += RvMovimientos_ScrollChange;
        }

        public override void OnPause()
        {
            this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            elCuentas.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elMovimientos.OnExpandedChanged -= Expandable_OnExpandedChanged;
            rvMovimientos.ScrollChange -= RvMovimientos_ScrollChange;
            base.OnPause();
        }

        private void RvMovimientos_ScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            // These are scroll units, not item counts: the range is the full content height, the
            // extent the visible part and the offset the distance already scrolled.
            int totalItemCount = rvMovimientos.ComputeVerticalScrollRange();
            int visibleItemCount = rvMovimientos.ComputeVerticalScrollExtent();

            // At the end of the list offset plus extent reaches the range: with range 2000, extent
            // 800 and offset 1200 the sum is 2000, so another page is requested, but only while
            // PermitirPaginacion is true.
            if (rvMovimientos.ComputeVerticalScrollOffset() + visibleItemCount >= totalItemCount && ViewModel.PermitirPaginacion)
            {
                this.ViewModel.CargarMasMovimientosCommand.Execute();
            }
        }

        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            // Both sections share this handler; the sender decides which view model flag gets the
            // new state.
            if (sender == elCuentas)
            {
                ViewModel.CuentaExpanded = e;
            }
            if (sender == elMovimientos)
            {
                ViewModel.MovimientoExpanded = e;
            }
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("FiltrosAplicados"))
            {
                // Replaces the tags with one per applied filter, in order, using each filter's
                // Texto; a null list leaves the current tags as they are.
                if (ViewModel.FiltrosAplicados != null)
                {
                    var nombresFiltros = new System.Collections.Generic.List<String>();
                    foreach (var filtro in ViewModel.FiltrosAplicados)
                    {
                        nombresFiltros.Add(filtro.Texto);
                    }
                    filtersTagsView?.SetTags(nombresFiltros, true);
                }
            }
        }

        public void OnTagDeleted(int position)
        {
            // Positions are treated as one-based: position 1 removes the first applied filter, and
            // positions outside 1 to the filter count are ignored.
            var index = position - 1;
            if (ViewModel.FiltrosAplicados != null && index >= 0 && index < ViewModel.FiltrosAplicados.Count())
            {
                var filtro = ViewModel.FiltrosAplicados.ElementAt(index);
                this.ViewModel.EliminarFiltroCommand.Execute(filtro);
            }

        }

        private bool _CuentasExpandedHelper;

        public bool CuentasExpandedHelper
        {
            get { return _CuentasExpandedHelper;  }
            set { 
                _CuentasExpandedHelper = value;
                // Each assignment applies the state to elCuentas at once; while elCuentas is still
                // null the call is skipped.
                if(_CuentasExpandedHelper)
                {
                    this.elCuentas?.ShowNow();
                }
                else
                {
                    this.elCuentas?.HideNow();
                }                
            }
        }

        private bool _MovimientoExpandedHelper;

        /// <summary>
        /// Same contract as CuentasExpandedHelper, for elMovimientos and fed by MovimientoExpanded.
        /// </summary>
        public bool MovimientoExpandedHelper
        {
            get { return _MovimientoExpandedHelper; }
            set
            {
                _MovimientoExpandedHelper = value;
                if (_MovimientoExpandedHelper)
                {
                    this.elMovimientos?.ShowNow();
                }
                else
                {
                    this.elMovimientos?.HideNow();
                }
            }
        }
    }
}
