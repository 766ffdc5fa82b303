/*
 * Runs the cash withdrawal form, whose five collapsible sections stay in sync with expanded flags
 * on the view model in both directions. View model flags reach the sections through bindings onto
 * the ExpandedHelper properties, which open or close the matching ExpandableLayout at once.
 * Toggles made on screen come back through Expandable_OnExpandedChanged, which writes the new
 * state to the view model. Changes to the amount or postal code move focus and caret to either a
 * normal or an error input, chosen by validation or by length. Event handlers live from OnResume
 * to OnPause.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.PercentLayout.Widget;
using Google.Android.Material.FloatingActionButton;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.ComponentModel;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CorreosCashSacarEfectivoView")]
    public class CorreosCashSacarEfectivoView : BaseFragment<CorreosCashSacarEfectivoViewModel>
    {
        /// <summary>
        /// The five collapsible sections. Each is both the target of one helper property and a
        /// sender recognised by Expandable_OnExpandedChanged.
        /// </summary>
        private ExpandableLayout elCuentaCargo;
        private ExpandableLayout elDestinatario;
        private ExpandableLayout elTipoRetirada;
        private ExpandableLayout elDireccion;
        private ExpandableLayout elImporte;
        /// <summary>
        /// Each input comes in a normal and an error variant. ViewModel_PropertyChanged decides
        /// which one receives focus.
        /// </summary>
        private CustomEditText etImporte;
        private CustomEditText etImporteError;
        private CustomEditText etCodigoPostal;
        private CustomEditText etCodigoPostalError;

        private View view;
        protected override int FragmentId => Resource.Layout.fragment_correos_cash_sacar_efectivo;

        /// <summary>
        /// Backing flags for the helper properties. They hold the last value pushed by a binding,
        /// and the sections are shown or hidden to match.
        /// </summary>
        private bool _cuentasExpandedHelper;
        private bool _destinatarioExpandedHelper;
        private bool _tipoRetiradaExpandedHelper;
        private bool _direccionDestinatarioExpandedHelper;
        private bool _importeExpandedHelper;

        /// <summary>
        /// Binding target for CuentasExpanded. The setter stores the flag and opens or closes the
        /// account section right away; the ?. skips the call if that layout was not found.
        /// </summary>
        public bool CuentasExpandedHelper
        {
            get
            {
                return _cuentasExpandedHelper;
            }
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

        /// <summary>
        /// Same pattern for the recipient section, bound to DestinatarioExpanded.
        /// </summary>
        public bool DestinatarioExpandedHelper
        {
            get
            {
                return _destinatarioExpandedHelper;
            }
            set
            {
                _destinatarioExpandedHelper = value;

                if (DestinatarioExpandedHelper)
                {
                    elDestinatario?.ShowNow();
                }
                else
                {
                    elDestinatario?.HideNow();
                }
            }
        }

        /// <summary>
        /// Same pattern for the withdrawal type section, bound to TipoRetiradaExpanded.
        /// </summary>
        public bool TipoRetiradaExpandedHelper
        {
            get
            {
                return _tipoRetiradaExpandedHelper;
            }
            set
            {
                _tipoRetiradaExpandedHelper = value;

                if (TipoRetiradaExpandedHelper)
                {
                    elTipoRetirada?.ShowNow();
                }
                else
                {
                    elTipoRetirada?.HideNow();
                }
            }
        }

        /// <summary>
        /// Same pattern for the address section, bound to DireccionDestinatarioExpanded.
        /// </summary>
        public bool DireccionDestinatarioExpandedHelper
        {
            get
            {
                return _direccionDestinatarioExpandedHelper;
            }
            set
            {
                _direccionDestinatarioExpandedHelper = value;

                if (DireccionDestinatarioExpandedHelper)
                {
                    elDireccion?.ShowNow();
                }
                else
                {
                    elDireccion?.HideNow();
                }
            }
        }
        /// <summary>
        /// Same pattern for the amount section, bound to ImporteExpanded.
        /// </summary>
        public bool ImporteExpandedHelper
        {
            get
            {
                return _importeExpandedHelper;
            }
            set
            {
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

        /// <summary>
        /// All sections are found before the binding set is created, so when Apply sets the helpers
        /// from the view model's current flags, the setters have layouts to show or hide.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            elCuentaCargo = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentaCargo);
            elDestinatario = view.FindViewById<ExpandableLayout>(Resource.Id.elDestinatario);
            elTipoRetirada = view.FindViewById<ExpandableLayout>(Resource.Id.elTipoRetirada);
            elDireccion = view.FindViewById<ExpandableLayout>(Resource.Id.elDireccion);
            elImporte = view.FindViewById<ExpandableLayout>(Resource.Id.elImporte);

            etImporte = view.FindViewById<CustomEditText>(Resource.Id.etImporte);
            etImporteError = view.FindViewById<CustomEditText>(Resource.Id.etImporteError);
            etCodigoPostal = view.FindViewById<CustomEditText>(Resource.Id.etCodigoPostal);
            etCodigoPostalError = view.FindViewById<CustomEditText>(Resource.Id.etCodigoPostalError);

            // Binds the fragment itself, not a child view, so each flag lands on a helper property
            // of this class.
            var set = this.CreateBindingSet<CorreosCashSacarEfectivoView, CorreosCashSacarEfectivoViewModel>();
            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentasExpanded);
            set.Bind(this).For(v => v.DestinatarioExpandedHelper).To(vm => vm.DestinatarioExpanded);
            set.Bind(this).For(v => v.TipoRetiradaExpandedHelper).To(vm => vm.TipoRetiradaExpanded);
            set.Bind(this).For(v => v.DireccionDestinatarioExpandedHelper).To(vm => vm.DireccionDestinatarioExpanded);
            set.Bind(this).For(v => v.ImporteExpandedHelper).To(vm => vm.ImporteExpanded);
            // No binding is active until Apply runs.
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // One handler serves all five sections and tells them apart by sender. Each
            // subscription is removed in OnPause, so repeated resumes do not stack handlers.
            elCuentaCargo.OnExpandedChanged += Expandable_OnExpandedChanged;
            elDestinatario.OnExpandedChanged += Expandable_OnExpandedChanged;
            elTipoRetirada.OnExpandedChanged += Expandable_OnExpandedChanged;
            elDireccion.OnExpandedChanged += Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged += Expandable_OnExpandedChanged;

            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void OnPause()
        {
            // Detached before base.OnPause, the reverse of the order used in OnResume.
            elCuentaCargo.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elDestinatario.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elTipoRetirada.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elDireccion.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged -= Expandable_OnExpandedChanged;
 

            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
        }

        /// <summary>
        /// Copies a toggle made on screen to the matching view model flag. If the view model raises
        /// a change for it, the binding sets the helper, which calls ShowNow or HideNow on a
        /// section already in that state. A sender that matches none of the five is ignored.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elCuentaCargo)
            {
                ViewModel.CuentasExpanded = e;
            }
            else if (sender == elDestinatario)
            {
                ViewModel.DestinatarioExpanded = e;
            }
            else if (sender == elTipoRetirada)
            {
                ViewModel.TipoRetiradaExpanded = e;
            }
            else if (sender == elDireccion)
            {
                ViewModel.DireccionDestinatarioExpanded = e;
            }
            else if (sender == elImporte)
            {
                ViewModel.ImporteExpanded = e;
            }
          
        }
        /// <summary>
        /// Moves focus to the input variant that fits the new amount or postal code, with the caret
        /// placed after the last character.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Importe))
            {
                // Focus is cleared from the whole fragment view before one of the two variants
                // requests it.
                View.ClearFocus();
                // ValidarImporte picks the field: a valid amount goes to etImporte, an invalid one
                // to etImporteError.
                if (ViewModel.ValidarImporte(ViewModel.Importe))
                {
                    // The caret goes to the end of the text. For an amount of "125" the selection
                    // index is 3.
                    etImporte.SetSelection(ViewModel.Importe.Length);
                    etImporte.RequestFocus();
                }
                else
                {
                    etImporteError.SetSelection(ViewModel.Importe.Length);
                    etImporteError.RequestFocus();
                }
            }

            if (e.PropertyName == nameof(ViewModel.CodigoPostalDestinatario))
            {
                View.ClearFocus();
                // A postal code of 1 to 4 characters goes to the error field; empty or 5 or more
                // characters goes to the normal field. For "1234" the error field gets focus with
                // the caret at 4; for "12345" the normal field gets it with the caret at 5.
                if (ViewModel.CodigoPostalDestinatario.Length > 0 && ViewModel.CodigoPostalDestinatario.Length < 5)
                {
                    etCodigoPostalError.SetSelection(ViewModel.CodigoPostalDestinatario.Length);
                    etCodigoPostalError.RequestFocus();
                }
                else
                {
                    etCodigoPostal.SetSelection(ViewModel.CodigoPostalDestinatario.Length);
                    etCodigoPostal.RequestFocus();
                }
            }
        }
    }
}
