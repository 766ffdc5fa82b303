/*
 * Lists transfers that can be cancelled, split into two expandable sections: accounts and
 * movements. Each section is kept in step with a view model flag in both directions. Binding
 * pushes the view model flag into a helper property that opens or closes the layout. A handler on
 * the layout's expand event writes the user's change back to the flag. A scroll listener asks the
 * view model for another page of movements when the list reaches its bottom. Every event handler
 * is attached in OnResume and removed in OnPause, so nothing reacts while the fragment is paused.
 */
using Android.OS;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.AppCompat.App;
using AndroidX.ConstraintLayout.Widget;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using MvvmCross.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;



namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.FragmentContainer, true)]
    public class AnularTransferenciaListadoView : BaseFragment<AnularTransferenciaListadoViewModel>
    {
        protected override int FragmentId => Resource.Layout.anular_transferencia_listado_view;
        private View view;
        private ExpandableLayout elCuentas;
        private ExpandableLayout elMovimientos;

        private MvxRecyclerView rvMovimientos;


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.view = base.OnCreateView(inflater, container, savedInstanceState);

            this.rvMovimientos = this.view.FindViewById<MvxRecyclerView>(Resource.Id.rvMovimientos);


            this.elCuentas = this.view.FindViewById<ExpandableLayout>(Resource.Id.elCuentas);
            this.elMovimientos = this.view.FindViewById<ExpandableLayout>(Resource.Id.elMovimientos);

            // The view model's CuentasExpanded and MovimientosExpanded drive the helper properties
            // below, whose setters open or close the matching layout at once.
            var set = this.CreateBindingSet<AnularTransferenciaListadoView, AnularTransferenciaListadoViewModel>();
            set.Bind(this)
                .For(v => v.CuentasExpandedHelper)
                .To(vm => vm.CuentasExpanded);

            set.Bind(this)
               .For(v => v.MovimientoExpandedHelper)
               .To(vm => vm.MovimientosExpanded);
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Both layouts share one handler, which tells them apart by sender. Removing the
            // handlers in OnPause keeps each resume from adding a second subscription.
            this.elCuentas.OnExpandedChanged += Expandable_OnExpandedChanged;
            this.elMovimientos.OnExpandedChanged += Expandable_OnExpandedChanged;

            this.rvMovimientos.ScrollChange += RvMovimientos_ScrollChange;

        }


        public override void OnPause()
        {
            this.elCuentas.OnExpandedChanged -= Expandable_OnExpandedChanged;
            this.elMovimientos.OnExpandedChanged -= Expandable_OnExpandedChanged;

            this.rvMovimientos.ScrollChange -= RvMovimientos_ScrollChange;

            base.OnPause();
        }

        /// <summary>
        /// Range is the full content height, extent is the visible height and offset is the
        /// distance already scrolled. When offset plus extent reaches range, the list is at its
        /// bottom. Example: range 2000, extent 800 and offset 1200 give 2000 &gt;= 2000, so a new
        /// page is requested if PermitirPaginacion allows it.
        /// </summary>
        private void RvMovimientos_ScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            int totalItem = this.rvMovimientos.ComputeVerticalScrollRange();
            int currentItems = this.rvMovimientos.ComputeVerticalScrollExtent();
            int scrollOutItems = this.rvMovimientos.ComputeVerticalScrollOffset();

            if (scrollOutItems + currentItems >= totalItem &&
                this.ViewModel.PermitirPaginacion)
            {
                this.ViewModel.CargarMasMovimientosCommand.Execute();
            }
        }

        /// <summary>
        /// Writes the user's expand or collapse back to the view model. The sender's identity
        /// decides which flag changes, and a sender that matches neither layout changes nothing.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == this.elCuentas)
                ViewModel.CuentasExpanded = e;
            if (sender == this.elMovimientos)
                ViewModel.MovimientosExpanded = e;
        }
        /// <summary>
        /// Backing field for the binding target of the view model's CuentasExpanded.
        /// </summary>
        bool _CuentasExpandedHelper;
        public bool CuentasExpandedHelper
        {
            get { return _CuentasExpandedHelper; }
            // Stores the value, then calls ShowNow or HideNow on the accounts layout. The ?. skips
            // the call while the layout field is still null.
            set
            {
                _CuentasExpandedHelper = value;
                if (_CuentasExpandedHelper)
                {
                    this.elCuentas?.ShowNow();
                }
                else
                {
                    this.elCuentas?.HideNow();
                }
            }
        }

        bool _MovimientoExpandedHelper;
        public bool MovimientoExpandedHelper
        {
            get { return _MovimientoExpandedHelper; }
            // Same pattern as CuentasExpandedHelper, driving the movements layout from the view
            // model's MovimientosExpanded.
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
