/*
 * Hosts the card-edit screen as a fragment in the main content frame and keeps one expandable
 * section in step with the view model's TarjetaExpanded flag. OnCreateView finds the section and
 * binds the TarjetaExpandedHelper property to the flag, so view model changes open or close the
 * section at once. Between OnResume and OnPause, the section's OnExpandedChanged event writes the
 * user's own toggles back to the view model.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using Microsoft.Maui.Devices;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgendaTarjetasEditarView")]
    public class AgendaTarjetasEditarView : BaseFragment<AgendaTarjetasEditarViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_agenda_tarjetas_editar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            elDatosTarjeta = view.FindViewById<ExpandableLayout>(Resource.Id.expandable_tarjeta_editar);

            var set = this.CreateBindingSet<AgendaTarjetasEditarView, AgendaTarjetasEditarViewModel>();

            // The binding targets this fragment's own property rather than the layout, so the
            // setter below decides how the section reacts.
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
            // The handler is removed before base.OnPause, so no toggle reaches the view model
            // while the fragment is not resumed.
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
                if (TarjetaExpandedHelper)
                    elDatosTarjeta?.ShowNow();
                else
                    elDatosTarjeta?.HideNow();
            }
        }

        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elDatosTarjeta)
                ViewModel.TarjetaExpanded = e;
        }
    }
}
