/*
 * Drives three collapsible sections of a phone top-up screen (card, phone number and amount) from
 * view-model flags. Bindings created in OnCreateView pass each flag to a helper property that
 * shows or hides its section. While the fragment is resumed, the sections' own change events write
 * the open state back, so screen and view model agree in both directions.
 */
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;
using Android.OS;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Hosted in the main dashboard container of the MainViewModel screen and added to the back
    /// stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainLayoutDashboard, addToBackStack: true)]
    public class RecargarTelefonoView : BaseFragment<RecargarTelefonoViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_recargar_telefono;

        private ExpandableLayout elTarjeta;
        private ExpandableLayout elTelefono;
        private ExpandableLayout elImporte;

        /// <summary>
        /// Setting the flag shows or hides the card section. The ?. skips the call if the section
        /// was not found.
        /// </summary>
        public bool TarjetasExpandedHelper 
        {
            get => _tarjetasExpandedHelper;
            set
            {
                _tarjetasExpandedHelper = value;

				if (TarjetasExpandedHelper)
					elTarjeta?.ShowNow();
				else
					elTarjeta?.HideNow();
			}
        }

        /// <summary>
        /// Same pattern for the phone number section.
        /// </summary>
        public bool TelefonoExpandedHelper
        {
            get => _telefonoExpandedHelper;
            set
            {
                _telefonoExpandedHelper = value;

                if (TelefonoExpandedHelper)
                    elTelefono?.ShowNow();
                else
                    elTelefono?.HideNow();
            }
        }

        /// <summary>
        /// Same pattern for the amount section.
        /// </summary>
        public bool ImporteExpandedHelper
        {
            get => _importeExpandedHelper;
            set
            {
                _importeExpandedHelper = value;

                if (ImporteExpandedHelper)
                    elImporte?.ShowNow();
                else
                    elImporte?.HideNow();
            }
        }


      
        /// <summary>
        /// These hold the last values set through the bindings.
        /// </summary>
        bool _tarjetasExpandedHelper;
        bool _telefonoExpandedHelper;
        bool _importeExpandedHelper;

        /// <summary>
        /// Sections are looked up before Apply, because applying the bindings passes the current
        /// flags into the setters above, and those setters use the sections.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            elTarjeta = (ExpandableLayout)view.FindViewById(Resource.Id.el_tarjeta);
            elTelefono = (ExpandableLayout)view.FindViewById(Resource.Id.el_telefono);
            elImporte = (ExpandableLayout)view.FindViewById(Resource.Id.el_importe);

            var set = this.CreateBindingSet<RecargarTelefonoView, RecargarTelefonoViewModel>();

            set.Bind(this).For(v => v.TarjetasExpandedHelper).To(vm => vm.TarjetasExpanded);
            set.Bind(this).For(v => v.TelefonoExpandedHelper).To(vm => vm.TelefonoExpanded);
            set.Bind(this).For(v => v.ImporteExpandedHelper).To(vm => vm.ImporteExpanded);

			set.Apply();

            return view;
        }

        /// <summary>
        /// Handlers are added here and removed in OnPause, so each one is attached once per resume
        /// and is never attached while the fragment is paused.
        /// </summary>
        public override void OnResume()
        {
            elTarjeta.OnExpandedChanged += Expandable_OnExpandedChanged;
            elTelefono.OnExpandedChanged += Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged += Expandable_OnExpandedChanged;
            ViewModel.PropertyChanged += ViewModel_OnPropertyChanged;
            base.OnResume();
        }

        /// <summary>
        /// Removes exactly the handlers that OnResume added.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            elTarjeta.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elTelefono.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged -= Expandable_OnExpandedChanged;
            ViewModel.PropertyChanged -= ViewModel_OnPropertyChanged;
        }

        /// <summary>
        /// Writes a section's new open state into its view-model flag, choosing the flag by the
        /// sender's reference. Events from other senders are ignored.
        /// </summary>
        void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if(sender == elTarjeta)
            {
                ViewModel.TarjetasExpanded = e;
            }
            else if (sender == elTelefono)
            {
                ViewModel.TelefonoExpanded = e;
            }
            else if (sender == elImporte)
            {
                ViewModel.ImporteExpanded = e;
            }
        }

        private void ViewModel_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
      
        }
    }
}
