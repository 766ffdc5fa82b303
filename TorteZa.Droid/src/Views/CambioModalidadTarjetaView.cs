using TorteZa.Core.ViewModels;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Represents the view for the card editing operations.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CambioModalidadTarjetaView")]
    public class CambioModalidadTarjetaView : BaseFragment<CambioModalidadTarjetaViewModel>
    {
        /// <summary>
        /// The inflated root is kept in a field; the expandable layouts below are looked up from
        /// it.
        /// </summary>
        private Android.Views.View? view;
        private ExpandableLayout? elTarjetas;
        private ExpandableLayout? elModalidades;
        private ExpandableLayout? elPorcentaje;
        private ExpandableLayout? elImporte;
        private bool _tarjetasExpandedHelper;
        private bool _modalidadExpandedHelper;
        private bool _porcentajeExpandedHelper;
        private bool _importeExpandedHelper;

        /// <summary>
        /// Layout inflated by the base fragment for the change-of-mode form.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_cambiomodalidadtarjeta;

        /// <summary>
        /// Called when the view displayed in the view hierarchy.
        /// </summary>
        /// <param name="inflater">The LayouInflate to inflate object.</param>
        /// <param name="container">The container.</param>
        /// <param name="savedInstanceState">The saved instance state.</param>
        /// <returns>The view displayed in the view hierarchy.</returns>
        public override Android.Views.View? OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup? container, Bundle? savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // All four layouts must be found before set.Apply, because applying the bindings calls
            // the helper setters, which open or close them.
            elTarjetas = view!.FindViewById<ExpandableLayout>(Resource.Id.elTarjetas)!;
            elModalidades = view.FindViewById<ExpandableLayout>(Resource.Id.elModalidades)!;
            elPorcentaje = view.FindViewById<ExpandableLayout>(Resource.Id.elPorcentaje)!;
            elImporte = view.FindViewById<ExpandableLayout>(Resource.Id.elImporte)!;

            MvxFluentBindingDescriptionSet<CambioModalidadTarjetaView, CambioModalidadTarjetaViewModel> set = this.CreateBindingSet<CambioModalidadTarjetaView, CambioModalidadTarjetaViewModel>();
            // Each helper property mirrors one view model flag: TarjetaExpanded,
            // ModalidadExpanded, PorcentajeExpanded and ImporteExpanded open or close their own
            // section. The property names differ only in the plural Tarjetas.
            set.Bind(this).For(v => v.TarjetasExpandedHelper).To(vm => vm.TarjetaExpanded);
            set.Bind(this).For(v => v.ModalidadExpandedHelper).To(vm => vm.ModalidadExpanded);
            set.Bind(this).For(v => v.PorcentajeExpandedHelper).To(vm => vm.PorcentajeExpanded);
            set.Bind(this).For(v => v.ImporteExpandedHelper).To(vm => vm.ImporteExpanded);
            // Applying the set pushes the current view model values once, so the sections start in
            // the state the view model holds.
            set.Apply();

            return view;
        }

        /// <summary>
        /// Called when the view is visible to the user and add the expandable events.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            // All four layouts share one handler, which uses the sender to tell them apart. The
            // handlers are added on every resume and removed in OnPause, so each is attached
            // exactly once while the form is active.
            elTarjetas!.OnExpandedChanged += Expandable_OnExpandedChanged;
            elModalidades!.OnExpandedChanged += Expandable_OnExpandedChanged;
            elPorcentaje!.OnExpandedChanged += Expandable_OnExpandedChanged;
            elImporte!.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        /// <summary>
        /// Called when the view is paused and removes the expandable events.
        /// </summary>
        public override void OnPause()
        {
            // Removed before base.OnPause so that no layout event writes to the view model while
            // the form is pausing.
            elTarjetas!.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elModalidades!.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elPorcentaje!.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elImporte!.OnExpandedChanged -= Expandable_OnExpandedChanged;

            base.OnPause();
        }

        /// <summary>
        /// Called when an expandable has changed its expanded prossperty.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The expanded eventargs.</param>
        private void Expandable_OnExpandedChanged(object? sender, bool e)
        {
            // Matched by reference against the stored layouts; the early returns stop after the
            // first match, and events from any other sender are ignored.
            if (sender == elTarjetas!)
            {
                // Writing back here closes the loop: the view model flag changes, and the binding
                // may call the helper setter again with the same value.
                ViewModel.TarjetaExpanded = e;
                return;
            }
            if (sender == elModalidades!)
            {
                ViewModel.ModalidadExpanded = e;
                return;
            }
            if (sender == elPorcentaje!)
            {
                ViewModel.PorcentajeExpanded = e;
                return;
            }
            if (sender == elImporte!)
            {
                ViewModel.ImporteExpanded = e;
            }
        }

        /// <summary>
        /// Gets or sets value indicating whether the card expandable must be shown.
        /// </summary>
        public bool TarjetasExpandedHelper
        {
            get => _tarjetasExpandedHelper;
            set
            {
                // Stored first so the getter returns the new value while the layout is being
                // changed.
                _tarjetasExpandedHelper = value;

                if (TarjetasExpandedHelper)
                {
                    // ShowNow and HideNow change the section at once; the null-conditional skips
                    // the call if the binding fires before the lookup.
                    elTarjetas?.ShowNow();
                }
                else
                {
                    elTarjetas?.HideNow();
                }
            }
        }

        /// <summary>
        /// Gets or sets value indicating whether the modality expandable must be shown.
        /// </summary>
        public bool ModalidadExpandedHelper
        {
            get => _modalidadExpandedHelper;
            set
            {
                // Same pattern as TarjetasExpandedHelper: store the value, then open or close the
                // modality section.
                _modalidadExpandedHelper = value;

                if (ModalidadExpandedHelper)
                {
                    elModalidades?.ShowNow();
                }
                else
                {
                    elModalidades?.HideNow();
                }
            }
        }

        /// <summary>
        /// Gets or sets value indicating whether the porcentaje expandable must be shown.
        /// </summary>
        public bool PorcentajeExpandedHelper
        {
            get => _porcentajeExpandedHelper;
            set
            {
                // Same pattern for the percentage section; a null layout is skipped by the
                // null-conditional.
                _porcentajeExpandedHelper = value;

                if (PorcentajeExpandedHelper)
                {
                    elPorcentaje?.ShowNow();
                }
                else
                {
                    elPorcentaje?.HideNow();
                }
            }
        }

        /// <summary>
        /// Gets or sets value indicating whether the importe expandable must be shown.
        /// </summary>
        public bool ImporteExpandedHelper
        {
            get => _importeExpandedHelper;
            set
            {
                // Same pattern for the amount section; a null layout is skipped by the
                // null-conditional.
                _importeExpandedHelper = value;

                if (ImporteExpandedHelper)
                {
                    elImporte?.ShowNow();
                }
                else
                {
                    elImporte?.HideNow();
                }
            }
        }
    }
}
