/*
 * Screen with three collapsible sections whose open state is kept in step with view model flags in
 * both directions. From view model to view, bindings set three helper properties, and their
 * setters show or hide a section immediately. From view to view model, each ExpandableLayout's
 * expanded-changed event writes the new state back to its flag while the fragment is resumed. The
 * layouts are stored in fields in OnCreateView, which must happen before the bindings or events
 * use them.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.SwipeRefreshLayout.Widget;
using AndroidX.ViewPager.Widget;
using TorteZa.Core.Helpers;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Plugin.Color.Platforms.Android;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using Android.Widget;
using Android.Graphics;
using System.Linq.Expressions;
namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content_frame, true)]
    [Register("torteza.droid.views.DomiciliacionesView")]
    public class DomiciliacionesView : BaseFragment<DomiciliacionesViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_domiciliaciones;

        ExpandableLayout elCuentaOrigen;
        ExpandableLayout elDomiciliaciones;
        ExpandableLayout elNuevaCuenta;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // The layouts must be found before the binding set is applied, because applying can
            // call the helper setters that use these fields.
            elCuentaOrigen = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentaOrigen);
            elDomiciliaciones = view.FindViewById<ExpandableLayout>(Resource.Id.elDomiciliaciones);
            elNuevaCuenta = view.FindViewById<ExpandableLayout>(Resource.Id.elNuevaCuenta);

            // The bindings target the fragment's own helper properties rather than the layouts.
            // The setters then decide how to apply each state.
            var set = this.CreateBindingSet<DomiciliacionesView, DomiciliacionesViewModel>();
            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentasExpanded); 
            set.Bind(this).For(v => v.DomiciliacionesExpandedHelper).To(vm => vm.DomiciliacionesExpanded);
            set.Bind(this).For(v => v.NuevaCuentaExpandedHelper).To(vm => vm.CuentasDestinoExpanded);

            // Applying activates the three bindings, so a later change to any flag reaches its
            // helper setter.
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // The handlers are attached only while the screen is resumed. OnPause removes them so
            // repeated resumes do not stack handlers.
            elCuentaOrigen.OnExpandedChanged += Expandable_OnExpandedChanged;
            elDomiciliaciones.OnExpandedChanged += Expandable_OnExpandedChanged;
            elNuevaCuenta.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            elCuentaOrigen.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elDomiciliaciones.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elNuevaCuenta.OnExpandedChanged -= Expandable_OnExpandedChanged;

            base.OnPause();
        }
        
        /// <summary>
        /// One handler serves all three layouts, and the sender identifies which flag to update. A
        /// sender that matches none of them is ignored.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elCuentaOrigen)
            {
                ViewModel.CuentasExpanded = e;
            }
            else if (sender == elDomiciliaciones)
            {
                ViewModel.DomiciliacionesExpanded = e;
            }
            else if (sender == elNuevaCuenta)
            {
                ViewModel.CuentasDestinoExpanded = e;
            }
        }

        /// <summary>
        /// The setter stores the value and immediately shows or hides the origin-account section.
        /// The null-conditional call skips this when the layout has not been found.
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
        
        /// <summary>
        /// Same pattern as the origin-account helper, applied to the direct-debit section.
        /// </summary>
        public bool DomiciliacionesExpandedHelper
        {
            get => _domiciliacionesExpandedHelper;
            set
            {
                _domiciliacionesExpandedHelper = value;

                if (DomiciliacionesExpandedHelper)
                    elDomiciliaciones?.ShowNow();
                else
                    elDomiciliaciones?.HideNow();
            }
        }
        
        /// <summary>
        /// Bound to the view model's destination-account flag, and applied to the new-account
        /// section.
        /// </summary>
        public bool NuevaCuentaExpandedHelper
        {
            get => _nuevaCuentaExpandedHelper;
            set
            {
                _nuevaCuentaExpandedHelper = value;

                if (NuevaCuentaExpandedHelper)
                    elNuevaCuenta?.ShowNow();
                else
                    elNuevaCuenta?.HideNow();
            }
        }

        private bool _cuentasExpandedHelper;
        private bool _domiciliacionesExpandedHelper;
        private bool _nuevaCuentaExpandedHelper;
    }
}
