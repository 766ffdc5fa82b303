/*
 * Runs a three-step form whose sections are ExpandableLayout panels, and keeps each panel's open
 * state in step with the view model's Paso1Expanded, Paso2Expanded and Paso3Expanded flags. Values
 * from the view model reach the screen through bindings on three helper properties, whose setters
 * open or close the matching panel. Taps by the user travel back through one shared
 * OnExpandedChanged handler, which writes the flag for that panel. The panels are found before the
 * bindings are applied, and the handler is attached only between OnResume and OnPause.
 */
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Presented as a fragment in the menu_navigation container of the activity hosting
    /// MainViewModel, and added to the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.menu_navigation, true)]
    [Register("torteza.droid.views.CrearMetaAhorroPeriodicoPasosView")]
    public class CrearMetaAhorroPeriodicoPasosView : BaseFragment<CrearMetaAhorroPeriodicoPasosViewModel>
    {
        private View view;
        private ExpandableLayout elCuentaOrigen;
        private ExpandableLayout elCuentaMeta;
        private ExpandableLayout elPeriodicidad;

        protected override int FragmentId => Resource.Layout.fragment_crear_meta_ahorro_periodico_pasos;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            elCuentaOrigen = view.FindViewById<ExpandableLayout>(Resource.Id.el_cuenta_origen);
            elCuentaMeta = view.FindViewById<ExpandableLayout>(Resource.Id.el_cuenta_meta);
            elPeriodicidad = view.FindViewById<ExpandableLayout>(Resource.Id.el_periodicidad);

            // The panels must already be found at this point, because applying the bindings pushes
            // the current view-model values into the helper setters.
            var bindingSet = this.CreateBindingSet<CrearMetaAhorroPeriodicoPasosView, CrearMetaAhorroPeriodicoPasosViewModel>();

            bindingSet.Bind(this).For(v => v.Paso1ExpandedHelper).To(vm => vm.Paso1Expanded);
            bindingSet.Bind(this).For(v => v.Paso2ExpandedHelper).To(vm => vm.Paso2Expanded);
            bindingSet.Bind(this).For(v => v.Paso3ExpandedHelper).To(vm => vm.Paso3Expanded);

            bindingSet.Apply();

            return view;
        }

        public override void OnResume()
        {
            // Subscribing here and unsubscribing in OnPause keeps the handler count balanced:
            // resume, pause, resume leaves one handler on each panel, not two.
            elCuentaOrigen.OnExpandedChanged += Expandable_OnExpandedChanged;
            elCuentaMeta.OnExpandedChanged += Expandable_OnExpandedChanged;
            elPeriodicidad.OnExpandedChanged += Expandable_OnExpandedChanged;
            base.OnResume();
        }

        public override void OnPause()
        {
            CloseSoftKeyboard(true);
            elCuentaOrigen.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elCuentaMeta.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elPeriodicidad.OnExpandedChanged -= Expandable_OnExpandedChanged;
            base.OnPause();
        }

        /// <summary>
        /// Picks the step flag by comparing the sender against the stored panel references, and e
        /// carries the panel's new state. For example, collapsing el_cuenta_meta sets Paso2Expanded
        /// to false, and a sender that matches no field is ignored.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elCuentaOrigen)
            {
                ViewModel.Paso1Expanded = e;
            }
            else if (sender == elCuentaMeta)
            {
                ViewModel.Paso2Expanded = e;
            }
            else if (sender == elPeriodicidad)
            {
                ViewModel.Paso3Expanded = e;
            }
        }

        private bool _paso1ExpandedHelper;
        public bool Paso1ExpandedHelper
        {
            get => _paso1ExpandedHelper;
            set
            {
                // The branch reads the value back through the getter, so it acts on the value just
                // stored. The null-conditional calls skip the panel while its field is still null.
                _paso1ExpandedHelper = value;
                if (Paso1ExpandedHelper)
                    elCuentaOrigen?.ShowNow();
                else
                    elCuentaOrigen?.HideNow();
            }
        }

        private bool _paso2ExpandedHelper;
        public bool Paso2ExpandedHelper
        {
            get => _paso2ExpandedHelper;
            set
            {
                _paso2ExpandedHelper = value;
                if (Paso2ExpandedHelper)
                    elCuentaMeta?.ShowNow();
                else
                    elCuentaMeta?.HideNow();
            }
        }

        private bool _paso3ExpandedHelper;
        public bool Paso3ExpandedHelper
        {
            get => _paso3ExpandedHelper;
            set
            {
                _paso3ExpandedHelper = value;
                if (Paso3ExpandedHelper)
                    elPeriodicidad?.ShowNow();
                else
                    elPeriodicidad?.HideNow();
            }
        }
    }
}
