/*
 * Shows the periodic-transfer consultation screen and keeps one expandable section's open state in
 * step with the view model's CuentasExpanded flag in both directions. A binding pushes the view
 * model value into OrigenExpandedHelper, whose setter opens or closes the layout. While the
 * fragment is resumed, the layout's OnExpandedChanged event writes the user's toggles back into
 * the view model. The handler is attached in OnResume and detached in OnPause, so the layout
 * reports changes only while the screen is in the foreground.
 */
using System.Linq.Expressions;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TransferenciasPeriodicasConsultaView")]

    public class TransferenciasPeriodicasConsultaView : BaseFragment<TransferenciasPeriodicasConsultaViewModel>
    {
        private ExpandableLayout elCuentaOrigen;

        protected override int FragmentId => Resource.Layout.TransferenciasPeriodicasConsultaView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            elCuentaOrigen = view.FindViewById<ExpandableLayout>(Resource.Id.el_Cuenta_Origen);

            var set = this.CreateBindingSet<TransferenciasPeriodicasConsultaView, TransferenciasPeriodicasConsultaViewModel>();
            // Marked TwoWay, but the user's toggles also reach the view model directly through
            // Expandable_OnExpandedChanged.
            set.Bind(this).For(v => v.OrigenExpandedHelper).To(vm => vm.CuentasExpanded).TwoWay();
            set.Apply();

            return view;
        }
        public override void OnResume()
        {
            base.OnResume();
            elCuentaOrigen.OnExpandedChanged += Expandable_OnExpandedChanged;

        }

        public override void OnPause()
        {
            base.OnPause();
            // Detaching here balances the attach in OnResume, so repeated resume and pause cycles
            // leave at most one handler attached.
            elCuentaOrigen.OnExpandedChanged -= Expandable_OnExpandedChanged;
    
        }

        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            // The sender check limits updates to the origin-account layout; e is the layout's new
            // expanded state.
            if (sender == elCuentaOrigen) ViewModel.CuentasExpanded = e;
        }

        private bool _OrigenExpandedHelper = false;

        public bool OrigenExpandedHelper
        {
            get => _OrigenExpandedHelper;
            set
            {
                // The value is stored before acting, so the getter reports the requested state
                // even when the ?. calls below are skipped because the layout has not been looked
                // up yet.
                _OrigenExpandedHelper = value;
                if (_OrigenExpandedHelper)
                {
                    elCuentaOrigen?.ShowNow();
                }
                else
                {
                    elCuentaOrigen?.HideNow();
                }
            }
        }

    }
}
