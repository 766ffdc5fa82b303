/*
 * Form for adding a rounding savings method, laid out as three collapsible steps whose open state
 * lives in the view model as Paso1Expanded, Paso2Expanded and Paso3Expanded. State flows both
 * ways. Bindings push view model values into the helper properties, which open or close the
 * matching ExpandableLayout. While the fragment is resumed, the layouts' OnExpandedChanged events
 * write user toggles back into the view model. OnCreateView must find the layouts before the
 * binding set is applied, and the listeners exist only between OnResume and OnPause.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.nav_home, true)]
    [Register("torteza.droid.views.AgregarMetodoAhorroRedondeoView")]
    public class AgregarMetodoAhorroRedondeoView : BaseFragment<AgregarMetodoAhorroRedondeoViewModel>
    {
        Android.Views.View view;
        ExpandableLayout elTarjetaAsociada;
        ExpandableLayout elCuentaMeta;
        ExpandableLayout elTipoRedondeo;

        CustomMvxSpinner spinnerFactorMultiplicativo;

        protected override int FragmentId => Resource.Layout.agregarmetodoahorroredondeo_fragment;

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            elTarjetaAsociada = view.FindViewById<ExpandableLayout>(Resource.Id.ele_tarjetaasociada);
            elCuentaMeta = view.FindViewById<ExpandableLayout>(Resource.Id.ele_cuentameta);
            elTipoRedondeo = view.FindViewById<ExpandableLayout>(Resource.Id.ele_tiporedondeo);

            spinnerFactorMultiplicativo = view.FindViewById<CustomMvxSpinner>(Resource.Id.spinnerFactorMultiplicativo);

            // Apply pushes the current view model values at once, so the three layout fields must
            // already be assigned above; otherwise the setters' null-conditional calls would
            // simply skip them.
            var set = this.CreateBindingSet<AgregarMetodoAhorroRedondeoView, AgregarMetodoAhorroRedondeoViewModel>();
            set.Bind(this).For(v => v.TarjetaExpandedHelper).To(vm => vm.Paso1Expanded);
            set.Bind(this).For(v => v.CuentaMetaExpandedHelper).To(vm => vm.Paso2Expanded);
            set.Bind(this).For(v => v.TipoRedondeoExpandedHelper).To(vm => vm.Paso3Expanded);
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            // Each += here is matched by a -= in OnPause. Dropping the removal would attach a
            // second handler after the next resume, and dropping this line would leave user
            // toggles unreported.
            elTarjetaAsociada.OnExpandedChanged += Expandable_OnExpandedChanged;
            elCuentaMeta.OnExpandedChanged += Expandable_OnExpandedChanged;
            elTipoRedondeo.OnExpandedChanged += Expandable_OnExpandedChanged;

            base.OnResume();
        }

        public override void OnPause()
        {
            CloseSoftKeyboard(true);

            elTarjetaAsociada.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elCuentaMeta.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elTipoRedondeo.OnExpandedChanged -= Expandable_OnExpandedChanged;
            base.OnPause();
        }

        /// <summary>
        /// Routes a user toggle to the step it belongs to by comparing the sender reference with
        /// the three stored layouts, and stops at the first match. For example, collapsing
        /// elCuentaMeta passes e = false and sets Paso2Expanded to false. A sender matching none of
        /// them changes nothing.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elTarjetaAsociada)
            {
                ViewModel.Paso1Expanded = e;
                return;
            }

            if (sender == elCuentaMeta)
            {
                ViewModel.Paso2Expanded = e;
                return;
            }

            if (sender == elTipoRedondeo)
            {
                ViewModel.Paso3Expanded = e;
                return;
            }
        }

        #region Bindings

        bool _tarjetaExpandedHelper;
        public bool TarjetaExpandedHelper
        {
            get { return _tarjetaExpandedHelper; }
            set
            {
                // The value is stored first and the layout opened or closed from it. There is no
                // equality check, so a repeated value calls ShowNow or HideNow again, and the
                // null-conditional call does nothing when the layout was not found in the view.
                _tarjetaExpandedHelper = value;
                if (TarjetaExpandedHelper)
                    elTarjetaAsociada?.ShowNow();
                else
                    elTarjetaAsociada?.HideNow();
            }
        }

        bool _cuentaMetaExpandedHelper;
        public bool CuentaMetaExpandedHelper
        {
            get { return _cuentaMetaExpandedHelper; }
            set
            {
                _cuentaMetaExpandedHelper = value;
                if (CuentaMetaExpandedHelper)
                    elCuentaMeta?.ShowNow();
                else
                    elCuentaMeta?.HideNow();
            }
        }

        bool _tipoRedondeoExpandedHelper;
        public bool TipoRedondeoExpandedHelper
        {
            get { return _tipoRedondeoExpandedHelper; }
            set
            {
                _tipoRedondeoExpandedHelper = value;
                if (TipoRedondeoExpandedHelper)
                    elTipoRedondeo?.ShowNow();
                else
                    elTipoRedondeo?.HideNow();
            }
        }
        #endregion
    }
}
