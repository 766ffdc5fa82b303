/*
 * Keeps two collapsible sections in step with two boolean view model properties in both
 * directions. From the view model to the screen, MvvmCross bindings write the helper properties,
 * and their setters open or close the matching ExpandableLayout at once. From the screen to the
 * view model, one shared handler copies each layout's new expanded state back. That handler is
 * attached only between OnResume and OnPause, so changes made by the user reach the view model
 * only while the fragment is in the foreground.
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
    [Register("torteza.droid.views.AportacionExtraordinariaMetaView")]
    public class AportacionExtraordinariaMetaView : BaseFragment<AportacionExtraordinariaMetaViewModel>
    {
        private ExpandableLayout elCuentas;
        private ExpandableLayout elImporte;
        protected override int FragmentId => Resource.Layout.AportacionExtraordinariaMetaView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // Both layouts must be found before the binding set is applied, because applying it
            // can call the helper setters straight away.
            elCuentas = view.FindViewById<ExpandableLayout>(Resource.Id.expandable_cuentas);
            elImporte = view.FindViewById<ExpandableLayout>(Resource.Id.expandable_importe);
            var set = this.CreateBindingSet<AportacionExtraordinariaMetaView, AportacionExtraordinariaMetaViewModel>();
            // The binding targets this fragment, not a widget, so the helper setters below are
            // what actually move the layouts.
            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentasExpanded);
            set.Bind(this).For(v => v.ImporteExpandedHelper).To(vm => vm.ImporteExpanded);
            set.Apply();
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // It is attached on resume and removed on pause, so each handler is attached once per
            // foreground period and none remain while the fragment is paused.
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
        /// One handler serves both layouts; it tells them apart by reference and ignores any other
        /// sender.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e) {
            if(sender == elCuentas) {
                ViewModel.CuentasExpanded = e;
            }
            else if(sender == elImporte) {
                ViewModel.ImporteExpanded = e;
            }
        }

        /// <summary>
        /// This is the last value pushed by the binding; it starts collapsed until the binding
        /// supplies the view model's value.
        /// </summary>
        private bool _cuentasExpandedHelper = false;
        public bool CuentasExpandedHelper
        {
            get => _cuentasExpandedHelper;
            set
            {
                _cuentasExpandedHelper = value;

                // It reads back the field just set; the null-conditional call keeps the value but
                // skips the layout if it has not been found.
                if (CuentasExpandedHelper)
                    elCuentas?.ShowNow();
                else
                    elCuentas?.HideNow();
            }
        }

        private bool _importeExpandedHelper = false;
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
    }
}
