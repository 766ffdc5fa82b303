/*
 * Edits a percentage savings method through three collapsible steps, and keeps each step's open or
 * closed state matched with the ViewModel in both directions. The bindings carry Paso1Expanded,
 * Paso2Expanded and Paso3Expanded into the helper properties, whose setters open or close the
 * matching ExpandableLayout. When the user toggles a layout, its OnExpandedChanged event writes
 * the new state back to the ViewModel. That listener is attached only between OnResume and
 * OnPause.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using TorteZa.Core.ViewModels;
using TorteZa.Core;
using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.ModificarMetodoAhorroPorcentajeView")]
    public class ModificarMetodoAhorroPorcentajeView : BaseFragment<ModificarMetodoAhorroPorcentajeViewModel>
    {
        private View view;
        private ExpandableLayout elCuentaOrigen;
        private ExpandableLayout elCuentaMeta;
        private ExpandableLayout elPorcentaje;

        protected override int FragmentId => Resource.Layout.fragment_modificarmetodoahorro_porcentaje;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // These lookups come before set.Apply so that values pushed through the bindings reach
            // real layouts instead of being dropped by the null checks in the setters.
            elCuentaOrigen = view.FindViewById<ExpandableLayout>(Resource.Id.ahorro_elCuentaOrigen);
            elCuentaMeta = view.FindViewById<ExpandableLayout>(Resource.Id.ahorro_elCuentaMeta);
            elPorcentaje = view.FindViewById<ExpandableLayout>(Resource.Id.ahorro_elPorcentaje);

            // Each binding targets a property of the fragment itself rather than a widget, so the
            // helper setters turn ViewModel booleans into ShowNow or HideNow calls.
            var set = this.CreateBindingSet<ModificarMetodoAhorroPorcentajeView, ModificarMetodoAhorroPorcentajeViewModel>();
            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.Paso1Expanded);
            set.Bind(this).For(v => v.CuentaMetaExpandedHelper).To(vm => vm.Paso2Expanded);
            set.Bind(this).For(v => v.PorcentajeExpandedHelper).To(vm => vm.Paso3Expanded);
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            // The same handler is removed in OnPause, so there is one subscription per resumed
            // period; without that removal each resume would add another call.
            elCuentaOrigen.OnExpandedChanged += Expandable_OnExpandedChanged;
            elCuentaMeta.OnExpandedChanged += Expandable_OnExpandedChanged;
            elPorcentaje.OnExpandedChanged += Expandable_OnExpandedChanged;
            base.OnResume();
        }

        public override void OnPause()
        {
            // The keyboard is closed first, and then the handlers are detached so that layout
            // changes while paused are not written to the ViewModel.
            CloseSoftKeyboard(true);
            elCuentaOrigen.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elCuentaMeta.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elPorcentaje.OnExpandedChanged -= Expandable_OnExpandedChanged;
            base.OnPause();
        }

        /// <summary>
        /// Matches the layout that raised the event to its step by reference. For example,
        /// collapsing elCuentaMeta sends e = false and sets Paso2Expanded to false. A sender
        /// matching none of the three is ignored.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elCuentaOrigen)
            {
                this.ViewModel.Paso1Expanded = e;
                return;
            }

            if (sender == elCuentaMeta)
            {
                this.ViewModel.Paso2Expanded = e;
                return;
            }

            if (sender == elPorcentaje)
            {
                this.ViewModel.Paso3Expanded = e;
                return;
            }
        }

        /// <summary>
        /// Binding target for step 1. The setter stores the value first and then opens or closes
        /// elCuentaOrigen, and does nothing to the layout if it has not been looked up yet.
        /// </summary>
        private bool _cuentasExpandedHelper;
        public bool CuentasExpandedHelper
        {
            get => _cuentasExpandedHelper;
            set
            {
                _cuentasExpandedHelper = value;
                if (CuentasExpandedHelper)
                    elCuentaOrigen?.ShowNow();
                else
                    elCuentaOrigen?.HideNow();
            }
        }

        /// <summary>
        /// Binding target for step 2 that works the same way, driving elCuentaMeta.
        /// </summary>
        private bool _cuentaMetaExpandedHelper;
        public bool CuentaMetaExpandedHelper
        {
            get => _cuentaMetaExpandedHelper;
            set
            {
                _cuentaMetaExpandedHelper = value;
                if (CuentaMetaExpandedHelper)
                    elCuentaMeta?.ShowNow();
                else
                    elCuentaMeta?.HideNow();
            }
        }

        /// <summary>
        /// Binding target for step 3 that works the same way, driving elPorcentaje.
        /// </summary>
        private bool _porcentajeExpandedHelper;
        public bool PorcentajeExpandedHelper
        {
            get => _porcentajeExpandedHelper;
            set
            {
                _porcentajeExpandedHelper = value;
                if (PorcentajeExpandedHelper)
                    elPorcentaje?.ShowNow();
                else
                    elPorcentaje?.HideNow();
            }
        }
    }
}
