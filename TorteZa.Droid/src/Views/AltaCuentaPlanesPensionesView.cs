/*
 * Shows the fragment_altacuenta_planpensiones layout and keeps the expandable section elCuentas in
 * step with the view model's CuentasExpanded flag in both directions. The binding set applied in
 * OnCreateView pushes CuentasExpanded into CuentasExpandedHelper, whose setter opens or closes the
 * section at once. While the fragment is resumed, a user toggle goes back through
 * Expandable_OnExpandedChanged into the view model. Handlers are attached in OnResume and detached
 * in OnPause, so each visible period holds one subscription.
 */
using System.ComponentModel;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Droid.Helpers;
using MvvmCross.Platforms.Android;
using MvvmCross.Base;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Hosted in the activity of MainViewModel, placed in content_frame and added to the back
    /// stack.
    /// </summary>
    [MvxFragmentPresentationAttribute(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaCuentaPlanesPensionesView")]
    public class AltaCuentaPlanesPensionesView : BaseFragment<AltaCuentaPlanesPensionesViewModel>
    {
        private View view;
        private ExpandableLayout elCuentas;

        protected override int FragmentId => Resource.Layout.fragment_altacuenta_planpensiones;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up before the binding set is applied, because the helper's setter acts on
            // this layout.
            elCuentas = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentas);

            var set = this.CreateBindingSet<AltaCuentaPlanesPensionesView, AltaCuentaPlanesPensionesViewModel>();
            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentasExpanded);
            // Applying can call the CuentasExpandedHelper setter with the current value straight
            // away, so elCuentas must already be assigned.
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Paired with the removal in OnPause, so a pause and resume cycle never leaves two
            // handlers on the layout.
            elCuentas.OnExpandedChanged += Expandable_OnExpandedChanged;

            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void OnPause()
        {
            base.OnPause();

            elCuentas.OnExpandedChanged -= Expandable_OnExpandedChanged;

            CloseSoftKeyboard(true);

            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            // Only elCuentas updates CuentasExpanded; any other sender is ignored.
            if (sender == elCuentas)
            {
                // This change can come back through the binding into CuentasExpandedHelper, which
                // then shows or hides the layout in the state it already has.
                ViewModel.CuentasExpanded = e;
            }
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        private bool _CuentasExpandedHelper;

        /// <summary>
        /// Binding target for CuentasExpanded: true calls ShowNow, false calls HideNow, and the
        /// null check skips the call if the layout has not been found yet.
        /// </summary>
        public bool CuentasExpandedHelper
        {
            get { return _CuentasExpandedHelper; }
            set
            {
                _CuentasExpandedHelper = value;
                if (_CuentasExpandedHelper) elCuentas?.ShowNow();
                else elCuentas?.HideNow();
            }
        }
    }
}
