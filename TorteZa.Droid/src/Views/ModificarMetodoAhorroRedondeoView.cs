/*
 * Edits a round-up savings method through three collapsible steps: the linked card, the goal
 * account and the rounding type. Each step's expanded state is kept matched with the ViewModel in
 * both directions. Paso1Expanded, Paso2Expanded and Paso3Expanded flow in through bindings to the
 * helper properties, whose setters open or close the layouts. The user's toggles come back through
 * OnExpandedChanged, which is attached in OnResume and detached in OnPause.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views.Adapters;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views.Adapters;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// MvvmCross presents this fragment in content_frame of the MainViewModel host and adds it to
    /// the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.ModificarMetodoAhorroRedondeoView")]
    public class ModificarMetodoAhorroRedondeoView : BaseFragment<ModificarMetodoAhorroRedondeoViewModel>
    {
        private View view;
        private ExpandableLayout elTarjetaAsociada;
        private ExpandableLayout elCuentaMeta;
        private ExpandableLayout elTipoRedondeo;
        private CustomMvxSpinner spinnerFactorMultiplicativo;


        protected override int FragmentId => Resource.Layout.fragment_modificarmetodoahorro_redondeo;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            elTarjetaAsociada = view.FindViewById<ExpandableLayout>(Resource.Id.ahorroRedondeo_elTarjetaAsociada);
            // This id has no Redondeo prefix and is the same id used for the goal-account section
            // of the percentage editor.
            elCuentaMeta = view.FindViewById<ExpandableLayout>(Resource.Id.ahorro_elCuentaMeta);
            elTipoRedondeo = view.FindViewById<ExpandableLayout>(Resource.Id.ahorroRedondeo_elTipoRedondeo);

            spinnerFactorMultiplicativo = view.FindViewById<CustomMvxSpinner>(Resource.Id.factor_multiplicativo_spinner);

            // The field lookups above must run before Apply so that the helper setters find the
            // layouts when the bindings push initial values. The bindings target fragment
            // properties, not widgets.
            var set = this.CreateBindingSet<ModificarMetodoAhorroRedondeoView, ModificarMetodoAhorroRedondeoViewModel>();
            set.Bind(this).For(v => v.TarjetaExpandedHelper).To(vm => vm.Paso1Expanded);
            set.Bind(this).For(v => v.CuentaMetaExpandedHelper).To(vm => vm.Paso2Expanded);
            set.Bind(this).For(v => v.TipoRedondeoExpandedHelper).To(vm => vm.Paso3Expanded);
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            // One handler serves all three layouts and tells them apart by sender. Pairing this
            // with the removal in OnPause keeps a single subscription while resumed.
            elTarjetaAsociada.OnExpandedChanged += Expandable_OnExpandedChanged;
            elCuentaMeta.OnExpandedChanged += Expandable_OnExpandedChanged;
            elTipoRedondeo.OnExpandedChanged += Expandable_OnExpandedChanged;
            base.OnResume();
        }

        public override void OnPause()
        {
            // The keyboard is closed before the handlers are detached. After this, expanding or
            // collapsing a layout no longer updates the ViewModel.
            CloseSoftKeyboard(true);
            elTarjetaAsociada.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elCuentaMeta.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elTipoRedondeo.OnExpandedChanged -= Expandable_OnExpandedChanged;
            base.OnPause();
        }

        /// <summary>
        /// Uses a reference comparison to route the event to a step. For example, opening
        /// elTipoRedondeo gives e = true and sets Paso3Expanded to true. Senders other than the
        /// three layouts fall through and change nothing.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elTarjetaAsociada)
            {
                this.ViewModel.Paso1Expanded = e;
                return;
            }

            if (sender == elCuentaMeta)
            {
                this.ViewModel.Paso2Expanded = e;
                return;
            }

            if (sender == elTipoRedondeo)
            {
                this.ViewModel.Paso3Expanded = e;
                return;
            }
        }

        /// <summary>
        /// Binding target for step 1. The value is stored before elTarjetaAsociada is shown or
        /// hidden, and the ?. skips the layout when the field is still null.
        /// </summary>
        private bool _tarjetaExpandedHelper;
        public bool TarjetaExpandedHelper
        {
            get => _tarjetaExpandedHelper;
            set
            {
                _tarjetaExpandedHelper = value;
                if (TarjetaExpandedHelper)
                    elTarjetaAsociada?.ShowNow();
                else
                    elTarjetaAsociada?.HideNow();
            }
        }

        /// <summary>
        /// Binding target for step 2 that follows the same pattern for elCuentaMeta.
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
        /// Binding target for step 3 that follows the same pattern for elTipoRedondeo.
        /// </summary>
        private bool _tipoRedondeoExpandedHelper;
        public bool TipoRedondeoExpandedHelper
        {
            get => _tipoRedondeoExpandedHelper;
            set
            {
                _tipoRedondeoExpandedHelper = value;
                if (TipoRedondeoExpandedHelper)
                    elTipoRedondeo?.ShowNow();
                else
                    elTipoRedondeo?.HideNow();
            }
        }
    }
}
