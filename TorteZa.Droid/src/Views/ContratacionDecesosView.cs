/*
 * Displays the decesos contracting form with three collapsible sections (health questionnaire,
 * insured people, charge account) and keeps each section's open state in step with a view model
 * flag in both directions. OnCreateView finds the three ExpandableLayout views and binds the
 * helper properties to the view model, so a flag change opens or closes its section at once. While
 * the fragment is resumed, a user toggle on a section is written back to the matching flag. The
 * layouts are found before the binding is applied so the first values the binding pushes already
 * act on them.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin.Visibility;


namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame,
        true,
        isCacheableFragment: false
    )]
    public class ContratacionDecesosView : BaseFragment<ContratacionDecesosViewModel>
    {
        private Android.Views.View view;

        private ExpandableLayout elSalud;
        private ExpandableLayout elAsegurados;
        private ExpandableLayout elCuentaCargo;
        /// <summary>
        /// Last value pushed into each helper property; the helper getters return these fields.
        /// </summary>
        private bool _cuestionarioSaludExpandedHelper;
        private bool _aseguradosExpandedHelper;
        private bool _cuentasExpandedHelper;


        protected override int FragmentId => Resource.Layout.fragment_contratacion_decesos;

        public override Android.Views.View OnCreateView(
            LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState
        )
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            elSalud = view.FindViewById<ExpandableLayout>(Resource.Id.elSalud);
            elAsegurados = view.FindViewById<ExpandableLayout>(Resource.Id.elAsegurados);
            elCuentaCargo = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentaCargo);

            // Each binding targets a helper property on this fragment rather than a widget, so the
            // setter can call ShowNow or HideNow on the matching layout.
            var set = this.CreateBindingSet<ContratacionDecesosView, ContratacionDecesosViewModel>();

            set.Bind(this).For(v => v.CuestionarioSaludExpandedHelper).To(vm => vm.CuestionarioSaludExpanded);

            set.Bind(this).For(v => v.AseguradosExpandedHelper).To(vm => vm.AseguradosExpanded);

            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentasExpanded);

            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Handlers are added here and removed in OnPause, so each resume attaches them once
            // and user toggles reach the view model only while the screen is in the foreground.
            elSalud.OnExpandedChanged += Expandable_OnExpandedChanged;
            elAsegurados.OnExpandedChanged += Expandable_OnExpandedChanged;
            elCuentaCargo.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            elSalud.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elAsegurados.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elCuentaCargo.OnExpandedChanged -= Expandable_OnExpandedChanged;
            base.OnPause();
        }

        /// <summary>
        /// Routes a section's new expanded state to its view model flag by comparing the sender
        /// reference with the three cached layouts; a sender matching none of them is ignored.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elSalud)
            {
                ViewModel.CuestionarioSaludExpanded = e;
            }
            else if (sender == elAsegurados)
            {
                ViewModel.AseguradosExpanded = e;
            }
            else if (sender == elCuentaCargo)
            {
                ViewModel.CuentasExpanded = e;
            }
        }

        /// <summary>
        /// Inicializa y actualiza el estado del apartado Cuestionario Salud
        /// </summary>
        public bool CuestionarioSaludExpandedHelper
        {
            get { return _cuestionarioSaludExpandedHelper; }
            set
            {
                _cuestionarioSaludExpandedHelper = value;
                // ShowNow and HideNow are reached through ?., so a value bound while elSalud is
                // still null only updates the backing field.
                if (CuestionarioSaludExpandedHelper)
                    elSalud?.ShowNow();
                else
                    elSalud?.HideNow();
            }
        }

        /// <summary>
        /// Inicializa y actualiza el estado del apartado Asegurados
        /// </summary>
        public bool AseguradosExpandedHelper
        {
            get { return _aseguradosExpandedHelper; }
            set
            {
                _aseguradosExpandedHelper = value;
                if (AseguradosExpandedHelper)
                    elAsegurados?.ShowNow();
                else
                    elAsegurados?.HideNow();
            }
        }

        /// <summary>
        /// Inicializa y actualiza el estado del apartado Cuentas
        /// </summary>
        public bool CuentasExpandedHelper
        {
            get { return _cuentasExpandedHelper; }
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
