/*
 * Shows the card-cancellation screen, which has two expandable sections: the card and the block
 * request. The open state of each section is kept in step with the view model in both directions.
 * Changes from the view model arrive through bindings on the two helper properties, whose setters
 * open or close the matching section. Toggles by the user arrive as OnExpandedChanged events and
 * are written back to the view model. The sections must be found in OnCreateView before the
 * bindings are applied, and the events are only handled between OnResume and OnPause.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Android.Runtime.Register("torteza.droid.views.AnularTarjetaView")]
    public class AnularTarjetaView : BaseFragment<AnularTarjetaViewModel>
    {
        protected override int FragmentId => Resource.Layout.anular_tarjeta_view;

        private ExpandableLayout elTarjeta;
        private ExpandableLayout elSolicitudBloqueo;

        public override global::Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            elTarjeta = view.FindViewById<ExpandableLayout>(Resource.Id.elTarjeta);
            elSolicitudBloqueo = view.FindViewById<ExpandableLayout>(Resource.Id.elSolicitudBloqueo);

            var set = this.CreateBindingSet<AnularTarjetaView, AnularTarjetaViewModel>();

            set.Bind(this).For(v => v.TarjetaExpandedHelper).To(vm => vm.TarjetaExpanded);
            set.Bind(this).For(v => v.SolicitudBloqueoExpandedHelper).To(vm => vm.SolicitudBloqueoExpanded);

            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Handlers are added here and removed in OnPause. Toggles therefore reach the view
            // model only while the fragment is resumed, and repeated resumes do not stack
            // duplicate handlers.
            elTarjeta.OnExpandedChanged += Expandable_OnExpandedChanged;
            elSolicitudBloqueo.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            elTarjeta.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elSolicitudBloqueo.OnExpandedChanged -= Expandable_OnExpandedChanged;

            base.OnPause();
        }

        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            // One handler serves both sections. The sender decides which view-model flag is set,
            // and a sender that matches neither section is ignored.
            if (sender == elTarjeta)
                this.ViewModel.TarjetaExpanded = e;
            else if (sender == elSolicitudBloqueo)
                this.ViewModel.SolicitudBloqueoExpanded = e;
        }

        bool _tarjetaExpandedHelper = false;
        public bool TarjetaExpandedHelper
        {
            get => _tarjetaExpandedHelper;
            // Set by the binding from TarjetaExpanded. It calls ShowNow or HideNow on the card
            // section, and the null-conditional leaves the view untouched if elTarjeta was not
            // found.
            set
            {
                _tarjetaExpandedHelper = value;
                if (TarjetaExpandedHelper)
                    this.elTarjeta?.ShowNow();
                else
                    this.elTarjeta?.HideNow();
            }
        }

        bool _solicitudBloqueoExpandedHelper = false;
        public bool SolicitudBloqueoExpandedHelper
        {
            get => _solicitudBloqueoExpandedHelper;
            // Set by the binding from SolicitudBloqueoExpanded and handled the same way as the
            // card section, using elSolicitudBloqueo.
            set
            {
                _solicitudBloqueoExpandedHelper = value;
                if (SolicitudBloqueoExpandedHelper)
                    this.elSolicitudBloqueo?.ShowNow();
                else
                    this.elSolicitudBloqueo?.HideNow();
            }
        }
    }
}
