/*
 * Hosts the new-card form as a fragment in the main content frame and ties an expandable section
 * to the view model's TarjetaExpanded flag. The section is found by the same
 * expandable_tarjeta_editar id the edit screen uses. The binding drives TarjetaExpandedHelper from
 * the flag, and between OnResume and OnPause the section's OnExpandedChanged event writes user
 * toggles back.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgendaTarjetasNuevaTarjetaView")]
    public class AgendaTarjetasNuevaTarjetaView : BaseFragment<AgendaTarjetasNuevaTarjetaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_agenda_tarjetas_nueva_tarjeta;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            elDatosTarjeta = view.FindViewById<ExpandableLayout>(Resource.Id.expandable_tarjeta_editar);

            var set = this.CreateBindingSet<AgendaTarjetasNuevaTarjetaView, AgendaTarjetasNuevaTarjetaViewModel>();

            set.Bind(this).For(v => v.TarjetaExpandedHelper).To(vm => vm.TarjetaExpanded);

            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            elDatosTarjeta.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            elDatosTarjeta.OnExpandedChanged -= Expandable_OnExpandedChanged;
            base.OnPause();
        }

        private ExpandableLayout elDatosTarjeta;
        private bool _tarjetaExpandedHelper;
        public bool TarjetaExpandedHelper
        {
            get => _tarjetaExpandedHelper;
            set
            {
                _tarjetaExpandedHelper = value;
                // The ?. guards keep the setter from failing when the section was not found; the
                // stored value still changes.
                if (TarjetaExpandedHelper)
                    elDatosTarjeta?.ShowNow();
                else
                    elDatosTarjeta?.HideNow();
            }
        }

        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            // Checking the sender limits updates to this fragment's own section; e carries the
            // section's new expanded state.
            if (sender == elDatosTarjeta)
                ViewModel.TarjetaExpanded = e;
        }
    }
}
