/*
 * Fragment for a fund-to-fund transfer, made of four expandable sections: accounts, source funds,
 * destination funds and amount. Expansion state is kept in step in both directions. View model
 * flags reach the layouts through bound helper properties that call ShowNow or HideNow, and user
 * expansion reaches the view model through a shared OnExpandedChanged handler. Each section's
 * enabled state is bound one way from the view model. The handlers are attached in OnResume and
 * removed in OnPause, and OnPause also closes the soft keyboard.
 */
using System.Runtime.CompilerServices;

using Android.Views;

using AndroidX.AppCompat.Widget;

using TorteZa.Core.ViewModels;

using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class TraspasarFondoInversionView : BaseFragment<TraspasarFondoInversionViewModel>
    {
        protected override int FragmentId => Resource.Layout.View_TraspasarFondoInversion;
        private View view;

        ExpandableLayout elCuentas;
        ExpandableLayout elFondos;
        ExpandableLayout elFondosDestino;
        ExpandableLayout elImporte;

        public override View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            elCuentas = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentas);
            elFondos = view.FindViewById<ExpandableLayout>(Resource.Id.elFondos);
            elFondosDestino = view.FindViewById<ExpandableLayout>(Resource.Id.elFondosDestino);
            elImporte = view.FindViewById<ExpandableLayout>(Resource.Id.elImporte);

            // The binding targets the fragment itself for the helper properties, so a view model
            // change runs the helper's setter, which expands or collapses the matching layout.
            var set = this.CreateBindingSet<TraspasarFondoInversionView, TraspasarFondoInversionViewModel>();
            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentaExpanded);
            set.Bind(this).For(v => v.FondosExpandedHelper).To(vm => vm.FondoExpanded);
            set.Bind(this).For(v => v.FondosDestinoExpandedHelper).To(vm => vm.FondoDestinoExpanded);
            set.Bind(this).For(v => v.ImporteExpandedHelper).To(vm => vm.ImporteExpanded);

            // "IsEnabled" is a string resolved at runtime by the binding engine, so renaming that
            // property on ExpandableLayout would not be caught at compile time.
            set.Bind(elCuentas).For("IsEnabled").To(vm => vm.CuentaEnabled);
            set.Bind(elFondos).For("IsEnabled").To(vm => vm.FondoEnabled);
            set.Bind(elFondosDestino).For("IsEnabled").To(vm => vm.FondoDestinoEnabled);
            set.Bind(elImporte).For("IsEnabled").To(vm => vm.ImporteEnabled);

            // No binding is active until Apply runs. It runs after the four FindViewById calls, so
            // the first value pushed into each helper setter already has its layout.
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // All four layouts share one handler, which tells them apart by sender. Expansion
            // changes made while paused are not forwarded to the view model.
            elCuentas.OnExpandedChanged += Expandable_OnExpandedChanged;
            elFondos.OnExpandedChanged += Expandable_OnExpandedChanged;
            elFondosDestino.OnExpandedChanged += Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            base.OnPause();

            elCuentas.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elFondos.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elFondosDestino.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged -= Expandable_OnExpandedChanged;

            // The keyboard is closed every time the fragment pauses.
            CloseSoftKeyboard(true);
        }

        /// <summary>
        /// Senders are matched by reference against the four layout fields. An event from any other
        /// sender is ignored. Writing the view model property feeds back through the binding into
        /// the matching helper setter.
        /// </summary>
        void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elCuentas)
                ViewModel.CuentaExpanded = e;
            else if (sender == elFondos)
                ViewModel.FondoExpanded = e;
            else if (sender == elFondosDestino)
                ViewModel.FondoDestinoExpanded = e;
            else if (sender == elImporte)
                ViewModel.ImporteExpanded = e;
        }

        /// <summary>
        /// Holds the last value pushed from the view model. The getter returns this value, not the
        /// layout's current state.
        /// </summary>
        bool _CuentasExpandedHelper;
        public bool CuentasExpandedHelper
        {
            get
            {
                return _CuentasExpandedHelper;
            }
            set
            {
                _CuentasExpandedHelper = value;
                // If elCuentas is null, the value is still stored but nothing is shown or hidden.
                if (_CuentasExpandedHelper)
                    elCuentas?.ShowNow();
                else
                    elCuentas?.HideNow();
            }
        }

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
                // Works like CuentasExpandedHelper, for the source-funds section.
                if (_FondosExpandedHelper)
                    elFondos?.ShowNow();
                else
                    elFondos?.HideNow();
            }
        }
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
                // Works like CuentasExpandedHelper, for the destination-funds section.
                if (_FondosDestinoExpandedHelper)
                    elFondosDestino?.ShowNow();
                else
                    elFondosDestino?.HideNow();
            }
        }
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
                // Works like CuentasExpandedHelper, for the amount section.
                if (_ImporteExpandedHelper)
                    elImporte?.ShowNow();
                else
                    elImporte?.HideNow();
            }
        }
    }
}
