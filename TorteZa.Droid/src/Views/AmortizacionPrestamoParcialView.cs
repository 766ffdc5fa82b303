/*
 * Drives a form of four collapsible sections plus an amount field, keeping each section's open
 * state and enabled state in step with the view model. Bindings push the view model's expanded
 * flags into four helper properties, whose setters open or close the matching layout at once. In
 * the other direction, one shared handler writes user toggles back to the view model, while
 * enabled flags are bound straight onto the layouts. The handlers for expansion, keyboard action
 * and the amount row are attached only between OnResume and OnPause.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using static Android.Views.ViewGroup;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AmortizacionPrestamoParcialView")]
    public class AmortizacionPrestamoParcialView : BaseFragment<AmortizacionPrestamoParcialViewModel>
    {
        private View view;
        private ExpandableLayout elPrestamo;
        private ExpandableLayout elCuentaCargo;
        private ExpandableLayout elImporte;
        private ExpandableLayout elTipoAmortizacion;
        /// <summary>
        /// The amount input, watched for the keyboard's Done action.
        /// </summary>
        CustomEditText etImporte;
        /// <summary>
        /// A tap on this row closes the soft keyboard.
        /// </summary>
        private LinearLayout llImporte;

        private bool _prestamoExpandedHelper;
        private bool _cuentaCargoExpandedHelper;
        private bool _importeExpandedHelper;
        private bool _tipoAmortizacionExpandedHelper;

        protected override int FragmentId => Resource.Layout.fragment_amortizacion_prestamo_parcial;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            elPrestamo = view.FindViewById<ExpandableLayout>(Resource.Id.elPrestamo);
            elCuentaCargo = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentaCargo);
            elImporte = view.FindViewById<ExpandableLayout>(Resource.Id.elImporte);
            elTipoAmortizacion = view.FindViewById<ExpandableLayout>(Resource.Id.elTipoAmortizacion);
            etImporte = view.FindViewById<CustomEditText>(Resource.Id.etImporte);
            llImporte = view.FindViewById<LinearLayout>(Resource.Id.llImporte);

            // The bindings are applied after every layout field is found, so the helper setters
            // receive non-null layouts when the binding set first pushes values.
            var set = this.CreateBindingSet<AmortizacionPrestamoParcialView, AmortizacionPrestamoParcialViewModel>();
            // These four bindings target view properties rather than widgets, so each change in
            // the view model runs the matching helper setter below.
            set.Bind(this).For(v => v.PrestamoExpandedHelper).To(vm => vm.PrestamoExpanded);
            set.Bind(this).For(v => v.CuentaCargoExpandedHelper).To(vm => vm.CuentaExpanded);
            set.Bind(this).For(v => v.ImporteExpandedHelper).To(vm => vm.ImporteExpanded);
            set.Bind(this).For(v => v.TipoAmortizacionExpandedHelper).To(vm => vm.TipoAmortizacionExpanded);

            // IsEnabled is bound by name on the custom layout. The first section has no enabled
            // binding here.
            set.Bind(elCuentaCargo).For("IsEnabled").To(vm => vm.CuentaCargoEnabled);
            set.Bind(elImporte).For("IsEnabled").To(vm => vm.ImporteEnabled);
            set.Bind(elTipoAmortizacion).For("IsEnabled").To(vm => vm.TipoAmortizacionEnabled);
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // All four layouts share one handler, which tells them apart by the sender.
            elPrestamo.OnExpandedChanged += Expandable_OnExpandedChanged;
            elCuentaCargo.OnExpandedChanged += Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged += Expandable_OnExpandedChanged;
            elTipoAmortizacion.OnExpandedChanged += Expandable_OnExpandedChanged;
            etImporte.EditorAction += EtImporte_EditorAction;
            llImporte.Click += Bt_Click;
        }

        public override void OnPause()
        {
            elPrestamo.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elCuentaCargo.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elTipoAmortizacion.OnExpandedChanged -= Expandable_OnExpandedChanged;
            etImporte.EditorAction -= EtImporte_EditorAction;
            llImporte.Click -= Bt_Click;
            // Unsubscribing before the base call keeps the handlers from running while the
            // fragment is tearing down.
            base.OnPause();
        }

        /// <summary>
        /// The sender is matched by reference against the four stored layouts. A sender matching
        /// none of them is ignored. The bool is the new expanded state, copied into the matching
        /// view-model flag.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elPrestamo)
            {
                ViewModel.PrestamoExpanded = e;
            }
            else if (sender == elCuentaCargo)
            {
                ViewModel.CuentaExpanded = e;
            }
            else if (sender == elImporte)
            {
                ViewModel.ImporteExpanded = e;
            }
            else if (sender == elTipoAmortizacion)
            {
                ViewModel.TipoAmortizacionExpanded = e;
            }
        }

        private void EtImporte_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Leaving Handled false lets the editor's default handling of the action still run
            // after the keyboard closes.
            e.Handled = false;
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
            {
                mKeyboardHandler?.CloseSoftKeyboard(true);
            }
        }

        /// <summary>
        /// The view model sets this through binding. The setter stores the value and then opens or
        /// closes the layout immediately, with no animation call. The null-conditional skips the
        /// layout call if the field is not yet assigned.
        /// </summary>
        public bool PrestamoExpandedHelper
        {
            get => _prestamoExpandedHelper;
            set
            {
                _prestamoExpandedHelper = value;
                if (PrestamoExpandedHelper)
                {
                    elPrestamo?.ShowNow();
                }
                else
                {
                    elPrestamo?.HideNow();
                }
            }
        }

        /// <summary>
        /// Mirrors the view model's account flag. True opens the account section at once, and false
        /// closes it.
        /// </summary>
        public bool CuentaCargoExpandedHelper
        {
            get => _cuentaCargoExpandedHelper;
            set
            {
                _cuentaCargoExpandedHelper = value;
                if (CuentaCargoExpandedHelper)
                {
                    elCuentaCargo?.ShowNow();
                }
                else
                {
                    elCuentaCargo?.HideNow();
                }
            }
        }

        /// <summary>
        /// Mirrors the view model's amount flag. True opens the amount section at once, and false
        /// closes it.
        /// </summary>
        public bool ImporteExpandedHelper
        {
            get => _importeExpandedHelper;
            set
            {
                _importeExpandedHelper = value;
                if (ImporteExpandedHelper)
                {
                    elImporte?.ShowNow();
                }
                else
                {
                    elImporte?.HideNow();
                }
            }
        }

        /// <summary>
        /// Mirrors the view model's amortization type flag. True opens that section at once, and
        /// false closes it.
        /// </summary>
        public bool TipoAmortizacionExpandedHelper
        {
            get => _tipoAmortizacionExpandedHelper;
            set
            {
                _tipoAmortizacionExpandedHelper = value;
                if (TipoAmortizacionExpandedHelper)
                {
                    elTipoAmortizacion?.ShowNow();
                }
                else
                {
                    elTipoAmortizacion?.HideNow();
                }
            }
        }
        /// <summary>
        /// Tapping the amount row closes the keyboard. Unlike the editor handler, this call has no
        /// null-conditional on the keyboard handler.
        /// </summary>
        private void Bt_Click(object sender, EventArgs e)
        {
            mKeyboardHandler.CloseSoftKeyboard(true);
        }
    }
}
