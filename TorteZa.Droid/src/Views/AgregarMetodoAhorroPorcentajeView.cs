/*
 * Hosts a form of three collapsible sections whose expandable layouts mirror the view model's
 * Paso1Expanded, Paso2Expanded and Paso3Expanded flags. Bindings set the helper properties, and
 * each setter opens or closes its layout; while resumed, the layouts' expanded-change events all
 * feed one handler that writes the state back to the matching flag. This keeps the view model's
 * idea of which step is open in line with what the user taps. OnCreateView must run before resume,
 * because it finds the layouts the rest relies on.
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
    [Register("torteza.droid.views.AgregarMetodoAhorroPorcentajeView")]
    public class AgregarMetodoAhorroPorcentajeView : BaseFragment<AgregarMetodoAhorroPorcentajeViewModel>
    {
        private View view;
        private ExpandableLayout elCuentaOrigen, elCuentaMeta, elPeriodicidad;
        
        private bool _cuentasExpandedHelper;
        /// <summary>
        /// Storing the value first keeps the getter accurate even if the layout is not found; the
        /// null-conditional calls let a binding update arrive before OnCreateView's lookup without
        /// throwing.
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

        protected override int FragmentId => Resource.Layout.view_agregar_metodo_ahorro_porcentaje;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.view = base.OnCreateView(inflater, container, savedInstanceState);
            
            elCuentaOrigen = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentaOrigen);
            elCuentaMeta = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentaMeta);
            elPeriodicidad = view.FindViewById<ExpandableLayout>(Resource.Id.elPeriodicidad);

            // Created after the lookups, so Apply pushes each current flag into a setter that
            // already has a layout to show or hide.
            var set = this.CreateBindingSet<AgregarMetodoAhorroPorcentajeView, AgregarMetodoAhorroPorcentajeViewModel>();
            
            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.Paso1Expanded);
            set.Bind(this).For(v => v.CuentaMetaExpandedHelper).To(vm => vm.Paso2Expanded);
            set.Bind(this).For(v => v.PeriodicidadExpandedHelper).To(vm => vm.Paso3Expanded);
            
            set.Apply();
          
            return this.view;
        } 
        
        public override void OnResume()
        {
            // Paired with the removals in OnPause, so each layout holds exactly one subscription
            // to the handler while the fragment is resumed.
            elCuentaOrigen.OnExpandedChanged += Expandable_OnExpandedChanged;
            elCuentaMeta.OnExpandedChanged += Expandable_OnExpandedChanged;
            elPeriodicidad.OnExpandedChanged += Expandable_OnExpandedChanged;
            
            base.OnResume();
        }

        public override void OnPause()
        {
            // Closing the keyboard and dropping the handlers before base.OnPause means no layout
            // change made while paused is written to the view model.
            CloseSoftKeyboard(true);
            
            elCuentaOrigen.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elCuentaMeta.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elPeriodicidad.OnExpandedChanged -= Expandable_OnExpandedChanged;

            base.OnPause();
        }        
        
        /// <summary>
        /// Each sender is checked by reference against the stored layouts; for example, expanding
        /// elPeriodicidad raises e = true and sets only Paso3Expanded to true.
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
