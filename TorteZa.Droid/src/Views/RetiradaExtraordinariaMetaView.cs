/*
 * Hosts a form of two collapsible sections, elCuentas and elImporte, mirrored with the view
 * model's CuentasExpanded and ImporteExpanded flags. Bindings made in OnCreateView drive the
 * helper setters, which open or close the layouts. While resumed, both layouts' expanded-change
 * events feed one handler that writes the state back. It subscribes after base.OnResume and does
 * not close the keyboard on pause.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using TorteZa.Core.Helpers;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using MvvmCross.WeakSubscription;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.RetiradaExtraordinariaMetaView")]
    public class RetiradaExtraordinariaMetaView : BaseFragment<RetiradaExtraordinariaMetaViewModel>
    {        
        private ExpandableLayout elCuentas, elImporte;
        
        private bool _cuentasExpandedHelper;
        public bool CuentasExpandedHelper
        {
            get => _cuentasExpandedHelper;
            set
            {
                // The stored value keeps the getter correct, and the null-conditional calls skip
                // the layout when a binding update comes before elCuentas is found or when its id
                // is missing.
                _cuentasExpandedHelper = value;
            
                if (CuentasExpandedHelper)
                    elCuentas?.ShowNow();
                else
                    elCuentas?.HideNow();
            }
        }        
        
        private bool _importeExpandedHelper;
        public bool ImporteExpandedHelper
        {
            get => _importeExpandedHelper;
            set
            {
                _importeExpandedHelper = value;
            
                if (ImporteExpandedHelper)
                    elImporte?.ShowNow();
                else
                    elImporte?.HideNow();
            }
        }        
        
        protected override int FragmentId => Resource.Layout.view_retirada_extraordinaria_meta;
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            elCuentas = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentas);
            elImporte = view.FindViewById<ExpandableLayout>(Resource.Id.elImporte);
            
            // The bindings follow the two lookups, so Apply pushes the current flags into setters
            // that can already reach both layouts.
            var set = this.CreateBindingSet<RetiradaExtraordinariaMetaView, RetiradaExtraordinariaMetaViewModel>();
            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentasExpanded);
            set.Bind(this).For(v => v.ImporteExpandedHelper).To(vm => vm.ImporteExpanded);
            set.Apply();
          
            return view;
        }
        
        public override void OnResume()
        {
            base.OnResume();
            
            // Added on each resume and removed on each pause, so a layout never holds more than
            // one subscription to the handler.
            elCuentas.OnExpandedChanged += Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            elCuentas.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged -= Expandable_OnExpandedChanged;
         
            base.OnPause();
        }
        
        /// <summary>
        /// Sender is compared by reference with the two stored layouts; for example, collapsing
        /// elImporte raises e = false and sets only ImporteExpanded to false.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elCuentas)
                ViewModel.CuentasExpanded = e;
            
            if (sender == elImporte)
                ViewModel.ImporteExpanded = e;
        }
    }
}
