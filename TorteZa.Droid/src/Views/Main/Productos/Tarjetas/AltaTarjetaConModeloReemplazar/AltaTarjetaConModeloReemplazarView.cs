/*
 * Hosts three ExpandableLayout sections, elTarjeta, elMotivo and elDireccionEnvio, and keeps each
 * one's open state in step with a flag on the view model in both directions. OnCreateView looks up
 * the layouts, then binds each view-model flag to a Helper property whose setter shows or hides
 * the matching layout. OnResume attaches one shared handler to all three layouts and OnPause
 * detaches it, so a user toggle is written back to the view model only while the fragment is
 * resumed. Because the lookups run before the binding set is applied, values pushed by the
 * bindings reach real layouts.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using AndroidX.Fragment.App;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModeloReemplazar;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views.Main.Productos.Tarjetas.AltaTarjetaConModeloReemplazar
{
    /// <summary>
    /// Placed in the main screen's main_content container with back-stack entry enabled; popping
    /// back to it is inclusive.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true, popBackStackImmediateFlag: MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.AltaTarjetaConModeloReemplazarView")]
    public class AltaTarjetaConModeloReemplazarView : BaseFragment<AltaTarjetaConModeloReemplazarViewModel>
    {
        /// <summary>
        /// Null until OnCreateView runs the lookups; the Helper setters guard against that.
        /// </summary>
        private ExpandableLayout elTarjeta, elMotivo, elDireccionEnvio;

        protected override int FragmentId => Resource.Layout.AltaTarjetaConModeloReemplazarFragmentView;

        /// <summary>
        /// Each field keeps the last value written to its Helper property. It is not read back from
        /// the layout, so after a user toggle it matches only once the view model change comes back
        /// through the binding.
        /// </summary>
        private bool _tarjetaExpandedHelper;
        private bool _direccionEnvioExpandedHelper;
        private bool _motivoSolicitudExpandedHelper;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var primaryView = base.OnCreateView(inflater, container, savedInstanceState);
            elTarjeta = primaryView.FindViewById<ExpandableLayout>(Resource.Id.elTarjeta);
            elDireccionEnvio = primaryView.FindViewById<ExpandableLayout>(Resource.Id.elDireccionEnvio);
            // The reason section's id is elMotivoSolicitud, while the field is elMotivo; both
            // belong to the MotivoSolicitud flags.
            elMotivo = primaryView.FindViewById<ExpandableLayout>(Resource.Id.elMotivoSolicitud);

            // The view model drives each section through its Helper property. Listeners added in
            // OnResume send user toggles back.
            var set = this.CreateBindingSet<AltaTarjetaConModeloReemplazarView, AltaTarjetaConModeloReemplazarViewModel>();
            set.Bind(this).For(v => v.TarjetaExpandedHelper).To(vm => vm.TarjetaExpanded);
            set.Bind(this).For(v => v.DireccionEnvioExpandedHelper).To(vm => vm.DireccionEnvioExpanded);
            set.Bind(this).For(v => v.MotivoSolicitudExpandedHelper).To(vm => vm.MotivoSolicitudExpanded);
            // Applying after the three lookups lets the first pushed values open or close the
            // sections instead of falling through the null-conditional calls.
            set.Apply();
            return primaryView;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Attaching here and detaching in OnPause keeps exactly one subscription per layout
            // across repeated pause and resume cycles.
            elTarjeta.OnExpandedChanged += Expandable_OnExpandedChanged;
            elDireccionEnvio.OnExpandedChanged += Expandable_OnExpandedChanged;
            elMotivo.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            // Detached before base.OnPause, the reverse of the order in OnResume.
            elTarjeta.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elDireccionEnvio.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elMotivo.OnExpandedChanged -= Expandable_OnExpandedChanged;
            base.OnPause();
        }

        /// <summary>
        /// Matches the sender by reference to choose the view model flag. Events from any other
        /// layout are ignored.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elTarjeta)
            {
                // Setting the flag lets the binding write TarjetaExpandedHelper, which then calls
                // ShowNow or HideNow on a layout already in that state.
                ViewModel.TarjetaExpanded = e;
            }
            else if (sender == elMotivo)
            {
                ViewModel.MotivoSolicitudExpanded = e;
            }
            else if (sender == elDireccionEnvio)
            {
                ViewModel.DireccionEnvioExpanded = e;
            }
        }

        /// <summary>
        /// Binding target; the null checks cover bindings applied before the lookups or after
        /// teardown.
        /// </summary>
        public bool TarjetaExpandedHelper
        {
            get => _tarjetaExpandedHelper;
            set
            {
                _tarjetaExpandedHelper = value;
                // The getter returns the value just stored, so the branch follows the new value.
                if (TarjetaExpandedHelper) elTarjeta?.ShowNow();
                else elTarjeta?.HideNow();
            }
        }

        /// <summary>
        /// Same pattern as TarjetaExpandedHelper, driving elDireccionEnvio.
        /// </summary>
        public bool DireccionEnvioExpandedHelper
        {
            get => _direccionEnvioExpandedHelper;
            set
            {
                _direccionEnvioExpandedHelper = value;
                if (DireccionEnvioExpandedHelper) elDireccionEnvio?.ShowNow();
                else elDireccionEnvio?.HideNow();
            }
        }


        /// <summary>
        /// Same pattern again, driving elMotivo.
        /// </summary>
        public bool MotivoSolicitudExpandedHelper
        {
            get => _motivoSolicitudExpandedHelper;
            set
            {
                _motivoSolicitudExpandedHelper = value;
                if (MotivoSolicitudExpandedHelper) elMotivo?.ShowNow();
                else elMotivo?.HideNow();
            }
        }
    }
}
