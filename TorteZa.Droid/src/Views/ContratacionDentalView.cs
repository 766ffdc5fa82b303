/*
 * Keeps three expandable sections of the dental contract screen in step with the view model's
 * expanded flags, in both directions. MvvmCross bindings created in OnCreateView push each view
 * model flag into a helper property, whose setter opens or closes the matching layout at once. In
 * the other direction, while the fragment is resumed, a shared handler listens to each layout's
 * expansion event and writes the new state back to the matching view model flag. The layouts must
 * be found before the bindings are applied, because the helper setters act on those fields.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Lifecycle;
using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame_main,
        true)]
    [Register("torteza.droid.views.ContratacionDentalView")]
    public class ContratacionDentalView : BaseFragment<ContratacionDentalViewModel>
    {
        private View view;

        private ExpandableLayout elAsegurados;
        private ExpandableLayout elTarjeta;
        private ExpandableLayout elCuentaCargo;

        protected override int FragmentId => Resource.Layout.contratacion_dental_fragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // FindViewById returns null when the id is missing from the layout; the helper setters
            // use null-conditional calls so a missing section is skipped.
            elAsegurados = view.FindViewById<ExpandableLayout>(Resource.Id.elAsegurado);
            elTarjeta = view.FindViewById<ExpandableLayout>(Resource.Id.elTarjeta);
            elCuentaCargo = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentaCargo);


            // Each binding targets a helper property on this fragment rather than the layout
            // itself, so a view model change goes through the setter that calls ShowNow or
            // HideNow.
            var set = this.CreateBindingSet<ContratacionDentalView, ContratacionDentalViewModel>();

            set.Bind(this)
             .For(v => v.AseguradosExpandedHelper)
             .To(vm => vm.AseguradosExpanded);
            set.Bind(this)
             .For(v => v.DireccionEntregaTarjetaExpandedHelper)
             .To(vm => vm.DireccionEntregaTarjetaExpanded);
            set.Bind(this)
             .For(v => v.CuentasExpandedHelper)
             .To(vm => vm.CuentasExpanded);
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // One handler serves all three layouts and tells them apart by sender. Subscribing
            // here and unsubscribing in OnPause keeps a single subscription per resume, so the
            // view model is not written while the fragment is paused.
            elAsegurados.OnExpandedChanged += Expandable_OnExpandedChanged;
            elTarjeta.OnExpandedChanged += Expandable_OnExpandedChanged;
            elCuentaCargo.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            elAsegurados.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elTarjeta.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elCuentaCargo.OnExpandedChanged -= Expandable_OnExpandedChanged;

            base.OnPause();
        }

        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            // The sender is compared by reference with the stored layouts. An event from any other
            // object changes nothing.
            if (sender == elAsegurados)
                ViewModel.AseguradosExpanded = e;
            else if (sender == elTarjeta)
                ViewModel.DireccionEntregaTarjetaExpanded = e;
            else if (sender == elCuentaCargo)
                ViewModel.CuentasExpanded = e;
        }

        bool _aseguradosExpandedHelper = false;
        /// <summary>
        /// Acts as the binding target for the insured section. Each set stores the value and then
        /// shows or hides the layout, even when the value is unchanged.
        /// </summary>
        public bool AseguradosExpandedHelper
        {
            get => _aseguradosExpandedHelper;
            set
            {
                _aseguradosExpandedHelper = value;
                if (AseguradosExpandedHelper)
                    elAsegurados?.ShowNow();
                else
                    elAsegurados?.HideNow();
            }
        }
        bool _direccionEntregaTarjetaExpandedHelper = false;
        /// <summary>
        /// Acts as the binding target for the card delivery address section, which is the elTarjeta
        /// layout.
        /// </summary>
        public bool DireccionEntregaTarjetaExpandedHelper
        {
            get => _direccionEntregaTarjetaExpandedHelper;
            set
            {
                _direccionEntregaTarjetaExpandedHelper = value;
                if (DireccionEntregaTarjetaExpandedHelper)
                    elTarjeta?.ShowNow();
                else
                    elTarjeta?.HideNow();
            }
        }
        bool _cuentasExpandedHelper = false;
        /// <summary>
        /// Acts as the binding target for the charge account section, which is the elCuentaCargo
        /// layout.
        /// </summary>
        public bool CuentasExpandedHelper
        {
            get => _cuentasExpandedHelper;
            set
            {
                _cuentasExpandedHelper = value;
                if (CuentasExpandedHelper)
                    elCuentaCargo?.ShowNow();
                else
                    elCuentaCargo?.HideNow();
            }
        }
    }
}
