/*
 * A fragment for moving an investment from an outside fund, built from four expandable sections:
 * account, source fund, destination fund and amount. Each section's open state travels both ways.
 * A view model flag reaches its section through one of the ExpandedHelper setters, and a user
 * toggle returns through Expandable_OnExpandedChanged, which writes the matching flag. The enabled
 * state of each section is bound one way from the view model. The sections are looked up in
 * OnCreateView, and OnResume and OnPause rely on those lookups having run.
 */
using Android.Views;

using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;


using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Hosted in MainViewModel's content frame and added to the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class TraspasarFondoExternoInversionView : BaseFragment<TraspasarFondoExternoInversionViewModel>
    {
        /// <summary>
        /// The base OnCreateView inflates this layout, so every FindViewById below depends on these
        /// ids existing in it.
        /// </summary>
        protected override int FragmentId => Resource.Layout.View_TraspasarFondoExternoInversion;
        private View view;

        /// <summary>
        /// These fields stay null until OnCreateView runs, which is why the helper setters use ?.
        /// while OnResume and OnPause use them directly.
        /// </summary>
        ExpandableLayout elCuentas;
        ExpandableLayout elFondos;
        ExpandableLayout elFondosDestino;
        ExpandableLayout elImporte;
        /// <summary>
        /// Entry field for the participant code of the outside fund.
        /// </summary>
        CustomEditText cetCodigoParticipe;

        public override View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // The lookups must come after this call and be made on the returned view, because the
            // layout does not exist before it.
            view = base.OnCreateView(inflater, container, savedInstanceState);
            elCuentas = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentas);
            elFondos = view.FindViewById<ExpandableLayout>(Resource.Id.elFondos);
            elFondosDestino = view.FindViewById<ExpandableLayout>(Resource.Id.elFondosDestino);
            elImporte = view.FindViewById<ExpandableLayout>(Resource.Id.elImporte);
            cetCodigoParticipe = view.FindViewById<CustomEditText>(Resource.Id.cetCodigoParticipe);

            // The source fund section binds to FondoOrigen properties here, unlike the internal
            // transfer screen.
            var set = this.CreateBindingSet<TraspasarFondoExternoInversionView, TraspasarFondoExternoInversionViewModel>();
            // Each helper property is the target of a view model flag. For example,
            // FondoOrigenExpanded becoming true runs the FondosExpandedHelper setter, which calls
            // elFondos.ShowNow().
            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentaExpanded);
            set.Bind(this).For(v => v.FondosExpandedHelper).To(vm => vm.FondoOrigenExpanded);
            set.Bind(this).For(v => v.FondosDestinoExpandedHelper).To(vm => vm.FondoDestinoExpanded);
            set.Bind(this).For(v => v.ImporteExpandedHelper).To(vm => vm.ImporteExpanded);

            // IsEnabled is bound by name, so each section can be opened only when the view model
            // enables its step.
            set.Bind(elCuentas).For("IsEnabled").To(vm => vm.CuentaEnabled);
            set.Bind(elFondos).For("IsEnabled").To(vm => vm.FondoOrigenEnabled);
            set.Bind(elFondosDestino).For("IsEnabled").To(vm => vm.FondoDestinoEnabled);
            set.Bind(elImporte).For("IsEnabled").To(vm => vm.ImporteEnabled);

            // None of the bindings declared above take effect until Apply is called.
            set.Apply();

            return view;
        }

        /// <summary>
        /// Section and editor handlers are attached only while resumed; OnPause removes the same
        /// set.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            elCuentas.OnExpandedChanged += Expandable_OnExpandedChanged;
            elFondos.OnExpandedChanged += Expandable_OnExpandedChanged;
            elFondosDestino.OnExpandedChanged += Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged += Expandable_OnExpandedChanged;

            // The same method group is removed in OnPause, so each resume leaves exactly one
            // subscription on the editor.
            cetCodigoParticipe.EditorAction += CetCodigoParticipe_EditorAction;
        }

        public override void OnPause()
        {
            base.OnPause();

            elCuentas.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elFondos.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elFondosDestino.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged -= Expandable_OnExpandedChanged;

            cetCodigoParticipe.EditorAction -= CetCodigoParticipe_EditorAction;

            // The keyboard is closed after the handlers are removed, covering the case where the
            // screen is left while the participant code field still has focus.
            CloseSoftKeyboard(true);
        }

        /// <summary>
        /// Leaving Handled false lets the default editor action still run; Done also hides the
        /// keyboard.
        /// </summary>
        private void CetCodigoParticipe_EditorAction(object sender, Android.Widget.TextView.EditorActionEventArgs e)
        {
            e.Handled = false;
            // Other actions, such as Next, are left for the default handling.
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
            {
                CloseSoftKeyboard(true);
            }
        }


        /// <summary>
        /// Sends user toggles back to the view model; the source fund section maps to
        /// FondoOrigenExpanded.
        /// </summary>
        void Expandable_OnExpandedChanged(object sender, bool e)
        {
            // Senders are matched by reference against the fields found in OnCreateView, which
            // lets one handler serve all four sections.
            if (sender == elCuentas)
                ViewModel.CuentaExpanded = e;
            else if (sender == elFondos)
                ViewModel.FondoOrigenExpanded = e;
            else if (sender == elFondosDestino)
                ViewModel.FondoDestinoExpanded = e;
            else if (sender == elImporte)
                ViewModel.ImporteExpanded = e;
        }

        bool _CuentasExpandedHelper;
        /// <summary>
        /// Binding target for CuentaExpanded; the setter stores the value and opens or closes the
        /// section straight away, and does nothing to the view before it exists.
        /// </summary>
        public bool CuentasExpandedHelper
        {
            get
            {
                return _CuentasExpandedHelper;
            }
            set
            {
                _CuentasExpandedHelper = value;
                // A value of false calls HideNow and a value of true calls ShowNow. Before
                // OnCreateView, either value is only stored in the field.
                if (_CuentasExpandedHelper)
                    elCuentas?.ShowNow();
                else
                    elCuentas?.HideNow();
            }
        }

        /// <summary>
        /// Follows the same pattern as CuentasExpandedHelper for the source fund section, and is
        /// bound to FondoOrigenExpanded.
        /// </summary>
        bool _FondosExpandedHelper;
        public bool FondosExpandedHelper
        {
            get
            {
                return _FondosExpandedHelper;
            }
            set
            {
                _FondosExpandedHelper = value;
                if (_FondosExpandedHelper)
                    elFondos?.ShowNow();
                else
                    elFondos?.HideNow();
            }
        }
        /// <summary>
        /// Bound to FondoDestinoExpanded; it opens or closes elFondosDestino immediately once that
        /// section exists.
        /// </summary>
        bool _FondosDestinoExpandedHelper;
        public bool FondosDestinoExpandedHelper
        {
            get
            {
                return _FondosDestinoExpandedHelper;
            }
            set
            {
                _FondosDestinoExpandedHelper = value;
                if (_FondosDestinoExpandedHelper)
                    elFondosDestino?.ShowNow();
                else
                    elFondosDestino?.HideNow();
            }
        }
        /// <summary>
        /// Bound to ImporteExpanded; it drives elImporte in the same way as the other helpers drive
        /// their sections.
        /// </summary>
        bool _ImporteExpandedHelper;
        public bool ImporteExpandedHelper
        {
            get
            {
                return _ImporteExpandedHelper;
            }
            set
            {
                _ImporteExpandedHelper = value;
                if (_ImporteExpandedHelper)
                    elImporte?.ShowNow();
                else
                    elImporte?.HideNow();
            }
        }
    }
}
