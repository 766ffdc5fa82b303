/*
 * Keeps five collapsible sections of a form in step with the view model in both directions. When
 * the view is created, the layouts are looked up, three inner containers are hidden and a binding
 * set carries each view-model flag into a helper property whose setter opens or closes the
 * matching section at once. While the fragment is resumed, one shared handler listens to every
 * section's OnExpandedChanged event and writes the user's toggle back into the matching view-model
 * flag. The helpers must be public properties with setters because the binding set targets them by
 * name on this fragment.
 */
using Android.Content;
using Android.Net;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AndroidX.AppCompat.Widget;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame)]
    public class ContratacionSeguroAutoView : BaseFragment<ContratacionSeguroAutoViewModel>
    {
        private View view;
        /// <summary>
        /// The five section layouts are assigned in OnCreateView before the binding set is applied,
        /// so the helper setters already find them when the first bound values arrive.
        /// </summary>
        private ExpandableLayout elMatricula;
        private ExpandableLayout elPropietario;
        private ExpandableLayout elConductorPrincipal;
        private ExpandableLayout elConductorSecundario;
        private ExpandableLayout elCuentaCargo;
        private LinearLayout llDatosPropietario;
        private LinearLayout llConductorPrincipal;
        private LinearLayout llConductorSecundario;
        /// <summary>
        /// Backing field that holds the last bound value even when the layout reference is null.
        /// </summary>
        private bool _matriculaExpandedHelper;
        public bool MatriculaExpandedHelper
        {
            get => _matriculaExpandedHelper;
            set
            {
                _matriculaExpandedHelper = value;

                // ShowNow and HideNow switch the section without waiting; the null-conditional
                // call leaves the layout alone if its lookup returned null.
                if (MatriculaExpandedHelper)
                    elMatricula?.ShowNow();
                else
                    elMatricula?.HideNow();
            }
        }

        private bool _propietarioExpandedHelper;
        public bool PropietarioExpandedHelper
        {
            get => _propietarioExpandedHelper;
            set
            {
                _propietarioExpandedHelper = value;

                if (PropietarioExpandedHelper)
                    elPropietario?.ShowNow();
                else
                    elPropietario?.HideNow();
            }
        }

        private bool _conductorPrincipalExpandedHelper;
        public bool ConductorPrincipalExpandedHelper
        {
            get => _conductorPrincipalExpandedHelper;
            set
            {
                _conductorPrincipalExpandedHelper = value;

                if (ConductorPrincipalExpandedHelper)
                    elConductorPrincipal?.ShowNow();
                else
                    elConductorPrincipal?.HideNow();
            }
        }

        private bool _conductorSecundarioExpandedHelper;
        public bool ConductorSecundarioExpandedHelper
        {
            get => _conductorSecundarioExpandedHelper;
            set
            {
                _conductorSecundarioExpandedHelper = value;

                if (ConductorSecundarioExpandedHelper)
                    elConductorSecundario?.ShowNow();
                else
                    elConductorSecundario?.HideNow();
            }
        }

        private bool _cuentaCargoExpandedHelper;
        public bool CuentaCargoExpandedHelper
        {
            get => _cuentaCargoExpandedHelper;
            set
            {
                _cuentaCargoExpandedHelper = value;

                if (CuentaCargoExpandedHelper)
                    elCuentaCargo?.ShowNow();
                else
                    elCuentaCargo?.HideNow();
            }
        }

        /// <summary>
        /// Layout resource used by the base fragment to build the view returned from
        /// base.OnCreateView.
        /// </summary>
        protected override int FragmentId => Resource.Layout.viewAuto_contratacionseguroauto;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // Kept in a field so the section lookups below and later lifecycle steps use the same
            // root view.
            view = base.OnCreateView(inflater, container, savedInstanceState);

            elMatricula = view.FindViewById<ExpandableLayout>(Resource.Id.elMatricula);
            elPropietario = view.FindViewById<ExpandableLayout>(Resource.Id.elPropietario);
            elConductorPrincipal = view.FindViewById<ExpandableLayout>(Resource.Id.elConductorPrincipal);
            elConductorSecundario = view.FindViewById<ExpandableLayout>(Resource.Id.elConductorSecundario);
            elCuentaCargo = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentaCargo);
            llDatosPropietario = view.FindViewById<LinearLayout>(Resource.Id.llDatosPropietario);
            // The owner, main-driver and second-driver containers start hidden; nothing in this
            // fragment shows them again.
            llDatosPropietario.Visibility = ViewStates.Gone;

            llConductorPrincipal = view.FindViewById<LinearLayout>(Resource.Id.llConductorPrincipal);
            llConductorPrincipal.Visibility = ViewStates.Gone;

            llConductorSecundario = view.FindViewById<LinearLayout>(Resource.Id.llConductorSecundario);
            llConductorSecundario.Visibility = ViewStates.Gone;

            // Each binding below feeds one view-model flag into one helper property; note the
            // account section is driven by CuentasExpanded.
            var bindingSet = this.CreateBindingSet<ContratacionSeguroAutoView, ContratacionSeguroAutoViewModel>();

            bindingSet.Bind(this).For(v => v.MatriculaExpandedHelper).To(vm => vm.MatriculaExpanded);
            bindingSet.Bind(this).For(v => v.PropietarioExpandedHelper).To(vm => vm.PropietarioExpanded);
            bindingSet.Bind(this).For(v => v.ConductorPrincipalExpandedHelper).To(vm => vm.ConductorPrincipalExpanded);
            bindingSet.Bind(this).For(v => v.ConductorSecundarioExpandedHelper).To(vm => vm.ConductorSecundarioExpanded);
            bindingSet.Bind(this).For(v => v.CuentaCargoExpandedHelper).To(vm => vm.CuentasExpanded);

            // Nothing is bound until Apply runs, so the lookups above must come first or the
            // setters would hit null layouts.
            bindingSet.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Subscribing here and removing the same handlers in OnPause keeps exactly one
            // subscription per section across repeated pause and resume cycles.
            elMatricula.OnExpandedChanged += Expandable_OnExpandedChanged;
            elPropietario.OnExpandedChanged += Expandable_OnExpandedChanged;
            elConductorPrincipal.OnExpandedChanged += Expandable_OnExpandedChanged;
            elConductorSecundario.OnExpandedChanged += Expandable_OnExpandedChanged;
            elCuentaCargo.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            // Handlers are removed before base.OnPause, so no toggle during the pause reaches the
            // view model.
            elMatricula.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elPropietario.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elConductorPrincipal.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elConductorSecundario.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elCuentaCargo.OnExpandedChanged -= Expandable_OnExpandedChanged;
            base.OnPause();
        }

        /// <summary>
        /// Picks the section by reference equality on sender and copies the new expanded state into
        /// its flag; for example, toggling elCuentaCargo open sets CuentasExpanded to true, and a
        /// sender matching none of the five changes nothing.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elMatricula)
                ViewModel.MatriculaExpanded = e;
            else if (sender == elPropietario)
                ViewModel.PropietarioExpanded = e;
            else if (sender == elConductorPrincipal)
                ViewModel.ConductorPrincipalExpanded = e;
            else if (sender == elConductorSecundario)
                ViewModel.ConductorSecundarioExpanded = e;
            else if (sender == elCuentaCargo)
                ViewModel.CuentasExpanded = e;
        }
    }
}
