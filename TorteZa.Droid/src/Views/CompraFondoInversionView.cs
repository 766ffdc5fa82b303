/*
 * Shows a fund purchase screen with three expandable sections (accounts, funds, amount) and keeps
 * each section's expanded and enabled state in step with the view model. OnCreateView finds the
 * three ExpandableLayout views and binds the helper properties and each layout's IsEnabled to the
 * view model. View-model changes arrive through the helper setters, which open or close the
 * layouts. User expand and collapse events are handled only between OnResume and OnPause, and they
 * write the new state back to the view model.
 */
using Android.Content;
using Android.Views.InputMethods;
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core;
using MvvmCross.Navigation;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.Models;
using MvvmCross;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// CompraFondoInversionView
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CompraFondoInversionView")]
    public class CompraFondoInversionView : BaseFragment<CompraFondoInversionViewModel>
    {
        /// <summary>
        /// Layout resource that the base fragment inflates in OnCreateView.
        /// </summary>
        protected override int FragmentId => Resource.Layout.CompraFondoInversionView;

        private Android.Views.View view;
        private ExpandableLayout elCuentas;
        private ExpandableLayout elFondos;
        private ExpandableLayout elImporte;
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // The base class inflates FragmentId here, and the FindViewById calls below need that
            // view, so this must come first.
            view = base.OnCreateView(inflater, container, savedInstanceState);

            elCuentas = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentas);
            elFondos = view.FindViewById<ExpandableLayout>(Resource.Id.elFondos);
            elImporte = view.FindViewById<ExpandableLayout>(Resource.Id.elImportes);


            // Bindings are applied once, after the three layouts are found, so the helper setters
            // and the IsEnabled targets have views to act on.
            var set = this.CreateBindingSet<CompraFondoInversionView, CompraFondoInversionViewModel>();

            // Binds the view model's expansion flags into the helper properties, whose setters
            // open or close the matching layouts.
            set.Bind(this)
               .For(v => v.CuentasExpandedHelper)
               .To(vm => vm.CuentaExpanded);
            set.Bind(this)
               .For(v => v.FondosExpandedHelper)
               .To(vm => vm.FondoExpanded);
            set.Bind(this)
               .For(v => v.ImporteExpandedHelper)
               .To(vm => vm.ImporteExpanded);
            // IsEnabled is bound by name on each layout, so each section follows its enabled flag
            // in the view model.
            set.Bind(this.elCuentas)
                .For("IsEnabled").To(vm => vm.CuentaEnabled);
            set.Bind(this.elFondos)
                .For("IsEnabled").To(vm => vm.FondoEnabled);
            set.Bind(this.elImporte)
                .For("IsEnabled").To(vm => vm.ImporteEnabled);
            set.Apply();


            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Handlers are attached here and removed in OnPause, so they fire only while the
            // fragment is shown and are not added twice across repeated resumes.
            elCuentas.OnExpandedChanged += Expandable_OnExpandedChanged;
            elFondos.OnExpandedChanged += Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            base.OnPause();

            elCuentas.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elFondos.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged -= Expandable_OnExpandedChanged;

            // Closes the soft keyboard through the base fragment's helper when the screen is left,
            // after the handlers are detached.
            CloseSoftKeyboard(true);
        }

        /// <summary>
        /// Matches the layout that raised the event to its view-model flag, where e is the new
        /// expanded state. A sender that is none of the three layouts is ignored.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if(sender == elCuentas)
            {
                ViewModel.CuentaExpanded = e;
            }
            else if (sender == elFondos)
            {
                ViewModel.FondoExpanded = e;
            }
            else if(sender == elImporte) 
            {
                ViewModel.ImporteExpanded = e;
            }
        }
        /// <summary>
        /// Backing value for the binding target. The setter below also drives the layout.
        /// </summary>
        private bool _CuentasExpandedHelper;
        public bool CuentasExpandedHelper
        {
            get => _CuentasExpandedHelper;
            // Every assignment calls ShowNow or HideNow, even when the value has not changed. The
            // ?. skips the call when the layout was not found.
            set
            {
                _CuentasExpandedHelper = value;
                if (_CuentasExpandedHelper)
                    elCuentas?.ShowNow();
                else
                    elCuentas?.HideNow();
            }
        }
        private bool _FondosExpandedHelper;
        /// <summary>
        /// Same pattern as CuentasExpandedHelper, applied to the funds section.
        /// </summary>
        public bool FondosExpandedHelper
        {
            get => _FondosExpandedHelper;
            set
            {
                _FondosExpandedHelper = value;
                if (_FondosExpandedHelper)
                    elFondos?.ShowNow();
                else
                    elFondos?.HideNow();
            }
        }
        private bool _ImporteExpandedHelper;
        /// <summary>
        /// Same pattern as CuentasExpandedHelper, applied to the amount section.
        /// </summary>
        public bool ImporteExpandedHelper
        {
            get => _ImporteExpandedHelper;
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
