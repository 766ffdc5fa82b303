/*
 * Keeps three expandable sections of the health contract form in two-way sync with flags on
 * ContratacionSaludViewModel. From the view model to the UI, an MvvmCross binding set pushes each
 * flag into a helper property on this fragment, and the property's setter expands or collapses the
 * matching ExpandableLayout at once. From the UI to the view model, while resumed, each layout's
 * OnExpandedChanged event goes to one shared handler. That handler writes the new state to the
 * flag for whichever layout raised it. The layouts are looked up before the binding set is
 * applied, so initial values reach real views.
 */
using Android.App;
using Android.Views;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Helpers;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.OS;
using Android.Runtime;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Preserve(AllMembers = true)]
    public class ContratacionSaludView : BaseFragment<ContratacionSaludViewModel>
    {
        View view;
        /// <summary>
        /// Cached in OnCreateView; the helper setters, the event wiring and the sender comparison
        /// in the handler all rely on these three references.
        /// </summary>
        ExpandableLayout elAsegurados;
        ExpandableLayout elTarjeta;
        ExpandableLayout elCuentaCargo;

        protected override int FragmentId => Resource.Layout.view_contratacion_salud;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                                          Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            elAsegurados = view.FindViewById<ExpandableLayout>(Resource.Id.elAsegurados);
            elTarjeta = view.FindViewById<ExpandableLayout>(Resource.Id.elTarjeta);
            elCuentaCargo = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentaCargo);

            // The fragment itself is the binding target, so view model values drive the helper
            // properties below rather than any widget attribute.
            var set = this.CreateBindingSet<ContratacionSaludView, ContratacionSaludViewModel>();

            set.Bind(this).For(v => v.AseguradosExpandedHelper).To(vm => vm.AseguradosExpanded);
            set.Bind(this).For(v => v.DireccionEntregaTarjetaExpandedHelper).To(vm => vm.DireccionEntregaTarjetaExpanded);
            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentasExpanded);

            // Applying the set activates the bindings; the helper setters then react to the view
            // model's flags.
            set.Apply();

            return view;
        }

        private bool _aseguradosExpandedHelper;
        /// <summary>
        /// A value set through the binding both stores the flag and moves the layout, so the
        /// backing field and the section state always match the last value received.
        /// </summary>
        public bool AseguradosExpandedHelper
        {
            get => _aseguradosExpandedHelper;
            set
            {
                _aseguradosExpandedHelper = value;
                if (AseguradosExpandedHelper)
                {
                    // The null-conditional call means a value set while the layout is unassigned
                    // only updates the backing field.
                    elAsegurados?.ShowNow();
                }
                else
                {
                    elAsegurados?.HideNow();
                }
            }
        }

        private bool _direccionEntregaTarjetaExpandedHelper;
        public bool DireccionEntregaTarjetaExpandedHelper
        {
            get => _direccionEntregaTarjetaExpandedHelper;
            set
            {
                _direccionEntregaTarjetaExpandedHelper = value;
                if (DireccionEntregaTarjetaExpandedHelper)
                {
                    elTarjeta?.ShowNow();
                }
                else
                {
                    elTarjeta?.HideNow();
                }
            }
        }

        private bool _cuentasExpandedHelper;
        public bool CuentasExpandedHelper
        {
            get => _cuentasExpandedHelper;
            set
            {
                _cuentasExpandedHelper = value;
                if (CuentasExpandedHelper)
                {
                    elCuentaCargo?.ShowNow();
                }
                else
                {
                    elCuentaCargo?.HideNow();
                }
            }
        }

        public override void OnResume()
        {
            base.OnResume();

            // Attached on resume and removed on pause, so each layout holds one subscription at a
            // time and no event reaches the view model while the fragment is not in the
            // foreground.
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

        /// <summary>
        /// Picks the flag by comparing the sender by reference with the cached layouts; an event
        /// from any other object is ignored. For example, collapsing elTarjeta sets
        /// DireccionEntregaTarjetaExpanded to false.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elAsegurados)
            {
                ViewModel.AseguradosExpanded = e;
            }
            else if (sender == elTarjeta)
            {
                ViewModel.DireccionEntregaTarjetaExpanded = e;
            }
            else if (sender == elCuentaCargo)
            {
                ViewModel.CuentasExpanded = e;
            }
        }
    }
}
