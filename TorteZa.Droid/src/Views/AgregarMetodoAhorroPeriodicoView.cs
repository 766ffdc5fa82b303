/*
 * Hosts a form of three collapsible sections, each an expandable layout kept in step with the view
 * model's Paso1Expanded, Paso2Expanded and Paso3Expanded flags. In one direction, bindings set the
 * three helper properties, whose setters open or close the matching layout. In the other, while
 * the fragment is resumed, each layout's expanded-change event goes to one handler that writes the
 * new state back to the matching flag. OnCreateView must run first, since it looks up the layouts
 * that the setters, subscriptions and handler all use.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgregarMetodoAhorroPeriodicoView")]
    public class AgregarMetodoAhorroPeriodicoView : BaseFragment<AgregarMetodoAhorroPeriodicoViewModel>
    {
        private View view;
        private ExpandableLayout elCuentaOrigen, elCuentaMeta, elPeriodicidad;
        
        private bool _cuentasExpandedHelper;
        /// <summary>
        /// The value is stored before the layout is touched, so the getter stays correct even when
        /// elCuentaOrigen is null; the null-conditional calls let a binding update arrive before
        /// the lookup, or with a missing id, without throwing.
        /// </summary>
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
        
        private bool _periodicidadExpandedHelper;
        public bool PeriodicidadExpandedHelper
        {
            get => _periodicidadExpandedHelper;
            set
            {
                _periodicidadExpandedHelper = value;
            
                if (PeriodicidadExpandedHelper)
                    elPeriodicidad?.ShowNow();
                else
                    elPeriodicidad?.HideNow();
            }
        }

        protected override int FragmentId => Resource.Layout.view_agregar_metodo_ahorro_periodico;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.view = base.OnCreateView(inflater, container, savedInstanceState);
            
            elCuentaOrigen = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentaOrigen);
            elCuentaMeta = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentaMeta);
            elPeriodicidad = view.FindViewById<ExpandableLayout>(Resource.Id.elPeriodicidad);

            // The bindings are made after the three FindViewById calls, so when Apply pushes the
            // view model's current flags into the setters the layouts already exist and open or
            // close to match.
            var set = this.CreateBindingSet<AgregarMetodoAhorroPeriodicoView, AgregarMetodoAhorroPeriodicoViewModel>();
            
            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.Paso1Expanded);
            set.Bind(this).For(v => v.CuentaMetaExpandedHelper).To(vm => vm.Paso2Expanded);
            set.Bind(this).For(v => v.PeriodicidadExpandedHelper).To(vm => vm.Paso3Expanded);
            
            set.Apply();
          
            return this.view;
        } 
        
        public override void OnResume()
        {
            // Subscribing here and removing the handler in OnPause keeps one subscription per
            // layout for each resumed period, however often the fragment is paused and resumed.
            elCuentaOrigen.OnExpandedChanged += Expandable_OnExpandedChanged;
            elCuentaMeta.OnExpandedChanged += Expandable_OnExpandedChanged;
            elPeriodicidad.OnExpandedChanged += Expandable_OnExpandedChanged;
            
            base.OnResume();
        }

        public override void OnPause()
        {
            // The keyboard is closed before the screen leaves the foreground, and the handlers are
            // removed so layout changes while paused no longer reach the view model.
            CloseSoftKeyboard(true);
            
            elCuentaOrigen.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elCuentaMeta.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elPeriodicidad.OnExpandedChanged -= Expandable_OnExpandedChanged;

            base.OnPause();
        }        
        
        /// <summary>
        /// Sender is compared by reference with the three stored layouts, so an event updates only
        /// the flag of the layout that raised it; for example, collapsing elCuentaMeta raises e =
        /// false and sets Paso2Expanded to false.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elCuentaOrigen)
                ViewModel.Paso1Expanded = e;
            
            if (sender == elCuentaMeta)
                ViewModel.Paso2Expanded = e;
            
            if (sender == elPeriodicidad)
                ViewModel.Paso3Expanded = e;
        }
    }
}
