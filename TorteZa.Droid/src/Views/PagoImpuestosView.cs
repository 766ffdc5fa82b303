/*
 * Tax-payment fragment with two collapsible sections, accounts and tax, kept in step with the view
 * model in both directions. Bindings push CuentasExpanded and ImpuestoExpanded into helper
 * properties, which expand or collapse the layouts at once. The layouts' change events write the
 * user's toggles back to the view model. Change handlers are attached only between resume and
 * pause, and permission results go to ZXing.Net.Mobile's handler.
 */
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using ZXing.Net.Mobile.Android;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fcvMainContent, true)]
    [Register("torteza.droid.views.PagoImpuestosView")]
    public class PagoImpuestosView : BaseFragment<PagoImpuestosViewModel>
    {
        #region Fields&Properties

        private ExpandableLayout elCuentas;
        private ExpandableLayout elImpuesto;
        protected override int FragmentId => Resource.Layout.v_pago_impuestos;

        #endregion // #region Fields&Properties

        #region UI.Events

        #region Lifecycle

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            #region Configuracion vistas

            elCuentas = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentas);
            elImpuesto = view.FindViewById<ExpandableLayout>(Resource.Id.elImpuesto);

            #endregion // #region Configuracion vistas

            #region Bindings

            var set = this.CreateBindingSet<PagoImpuestosView, PagoImpuestosViewModel>();
            // Bindings are applied after both layouts are found, so the setters normally reach
            // real views; their null-conditionals cover a value set before that.
            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentasExpanded);
            set.Bind(this).For(v => v.ImpuestoExpandedHelper).To(vm => vm.ImpuestoExpanded);
            set.Apply();

            #endregion // #region Bindings

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Both sections share one handler, which tells them apart by sender; the handlers are
            // removed again in OnPause.
            elCuentas.OnExpandedChanged += Expandable_OnExpandedChanged;
            elImpuesto.OnExpandedChanged += Expandable_OnExpandedChanged;

        }

        public override void OnPause()
        {
            elCuentas.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elImpuesto.OnExpandedChanged -= Expandable_OnExpandedChanged;

            base.OnPause();
        }

        #endregion

        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            // The sender reference identifies which section changed; events from any other sender
            // are ignored.
            if (sender == elImpuesto)
            {
                ViewModel.ImpuestoExpanded = e;
                return;
            }
            else if (sender == elCuentas)
            {
                ViewModel.CuentasExpanded = e;
                return;
            }
        }

        #endregion // #region UI.Events

        #region Binding.Properties

        public bool ImpuestoExpandedHelper
        {
            get { return _impuestoExpandedHelper; }
            // Example: the view model setting ImpuestoExpanded to true runs ShowNow on the tax
            // section immediately, and false runs HideNow.
            set
            {
                _impuestoExpandedHelper = value;

                if (ImpuestoExpandedHelper == true)
                {
                    elImpuesto?.ShowNow();
                    return;
                }

                elImpuesto?.HideNow();
            }
        }

        public bool CuentasExpandedHelper
        {
            get { return _CuentasExpandedHelper; }
            set
            {
                _CuentasExpandedHelper = value;

                if (_CuentasExpandedHelper == true)
                {
                    elCuentas?.ShowNow();
                    return;
                }

                elCuentas?.HideNow();
            }
        }

        #endregion // #region Binding.Properties

        #region InstanceVariable

        private bool _impuestoExpandedHelper;
        private bool _CuentasExpandedHelper;

        #endregion // #region InstanceVariable

        #region General.Overrides.Events

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions,
            [GeneratedEnum] Permission[] grantResults)
        {
            // Forwards straight to ZXing's permissions handler without calling the base
            // implementation.
            PermissionsHandler.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        #endregion // #region General.Overrides.Events
    }
}
