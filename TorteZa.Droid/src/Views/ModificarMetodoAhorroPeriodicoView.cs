/*
 * Form for changing a periodic savings method, split into three collapsible steps held in
 * elCuentaOrigen, elCuentaMeta and elPeriodicidad, whose open state is Paso1Expanded,
 * Paso2Expanded and Paso3Expanded on the view model. Bindings feed those values into the helper
 * properties, which open or close each ExpandableLayout. User toggles travel back through
 * OnExpandedChanged handlers that are attached only between OnResume and OnPause.
 */
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.nav_home, true)]
    [Register("torteza.droid.views.ModificarMetodoAhorroPeriodicoView")]
    public class ModificarMetodoAhorroPeriodicoView : BaseFragment<ModificarMetodoAhorroPeriodicoViewModel>
    {
        Android.Views.View view;
        ExpandableLayout elCuentaOrigen;
        ExpandableLayout elCuentaMeta;
        ExpandableLayout elPeriodicidad;

        protected override int FragmentId => Resource.Layout.modificarmetodoahorroperiodico_fragment;

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            elCuentaOrigen = view.FindViewById<ExpandableLayout>(Resource.Id.ele_cuentaorigen);
            elCuentaMeta = view.FindViewById<ExpandableLayout>(Resource.Id.ele_cuentameta);
            elPeriodicidad = view.FindViewById<ExpandableLayout>(Resource.Id.ele_periodicidad);

            // Step 1 maps to CuentasExpandedHelper, which drives elCuentaOrigen. Apply sends the
            // current view model values straight away, which is why the layouts are looked up
            // first.
            var set = this.CreateBindingSet<ModificarMetodoAhorroPeriodicoView, ModificarMetodoAhorroPeriodicoViewModel>();
            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.Paso1Expanded);
            set.Bind(this).For(v => v.CuentaMetaExpandedHelper).To(vm => vm.Paso2Expanded);
            set.Bind(this).For(v => v.PeriodicidadExpandedHelper).To(vm => vm.Paso3Expanded);
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            elCuentaOrigen.OnExpandedChanged += Expandable_OnExpandedChanged;
            elCuentaMeta.OnExpandedChanged += Expandable_OnExpandedChanged;
            elPeriodicidad.OnExpandedChanged += Expandable_OnExpandedChanged;

            base.OnResume();
        }

        public override void OnPause()
        {
            CloseSoftKeyboard(true);

            // Detaching here pairs with the subscriptions in OnResume, so a pause followed by a
            // resume leaves one handler per layout instead of two.
            elCuentaOrigen.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elCuentaMeta.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elPeriodicidad.OnExpandedChanged -= Expandable_OnExpandedChanged;
            base.OnPause();
        }

        /// <summary>
        /// Maps a layout's toggle to its step by reference comparison with the stored fields and
        /// returns after the first match. For example, opening elPeriodicidad passes e = true and
        /// sets Paso3Expanded to true. An unknown sender changes nothing.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elCuentaOrigen)
            {
                ViewModel.Paso1Expanded = e;
                return;
            }

            if (sender == elCuentaMeta)
            {
                ViewModel.Paso2Expanded = e;
                return;
            }

            if (sender == elPeriodicidad)
            {
                ViewModel.Paso3Expanded = e;
                return;
            }
        }

        #region Bindings

        bool _cuentasExpandedHelper;
        public bool CuentasExpandedHelper
        {
            get { return _cuentasExpandedHelper; }
            set
            {
                _cuentasExpandedHelper = value;
                if (CuentasExpandedHelper)
                    elCuentaOrigen?.ShowNow();
                else
                    elCuentaOrigen?.HideNow();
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

        bool _periodicidadExpandedHelper;
        public bool PeriodicidadExpandedHelper
        {
            get { return _periodicidadExpandedHelper; }
            set
            {
                // The value is stored before acting. The null-conditional call skips the layout
                // when it was not found, and a repeated value still calls ShowNow or HideNow again
                // because there is no equality check.
                _periodicidadExpandedHelper = value;
                if (PeriodicidadExpandedHelper)
                    elPeriodicidad?.ShowNow();
                else
                    elPeriodicidad?.HideNow();
            }
        }



        #endregion
    }
}
