/*
 * Builds the read-only summary of a dental insurance contract from the wizard input. Initialize
 * copies policy, payment, holder and address data from InputParameter.DatosSeguroDental into
 * bindable string properties and builds one item per insured person, with errors routed to
 * HandleTalvotixError. The only exits, VolverAInicioCommand and the back navigation override,
 * share one method that closes the whole wizard.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion;
using TorteZa.Core.Converters;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Summary step of the wizard; each property is set once during Initialize and only read
    /// afterwards.
    /// </summary>
    public class ContratacionDentalResumenViewModel : BaseReturnableWizardViewModel<ContratacionDentalResumenViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public ContratacionDentalResumenViewModel()
        { }

        /// <summary>
        /// Awaits the base initialization before reading InputParameter, and holds IsBusy for the
        /// whole fill.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                TotalPoliza = new AmountViewModel(Convert.ToDouble(InputParameter?.DatosSeguroDental?.TotalPoliza), "€");
                // If any link in the chain is null, the ?. operators short-circuit and FormaPago
                // is null.
                FormaPago = InputParameter?.DatosSeguroDental?.FormaPagoSeleccionada.ToString();
                // Masked account number and account name joined with " - "; string.Format turns
                // null arguments into empty text.
                CuentaCargo = string.Format("{0} - {1}", StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.DatosSeguroDental?.NumeroCuenta), InputParameter?.DatosSeguroDental?.NombreCuenta);
                // FechaEfecto.Value throws when the date is null. That exception is caught below
                // and goes to HandleTalvotixError, and the later fields are then left unset.
                FechaEfecto = InputParameter?.DatosSeguroDental?.FechaEfecto.Value.ToString("dd/MM/yyyy");

                // The holder's ID comes from the logged-in user in App.Usuario, not from the
                // wizard input.
                DocumentoIdentificacionTomador = App.Usuario.NIF;
                // Missing name parts format as empty strings, which leaves extra spaces in the
                // full name.
                NombreTomador = string.Format("{0} {1} {2}", InputParameter?.DatosSeguroDental?.Tomador?.Nombre, InputParameter?.DatosSeguroDental?.Tomador?.Apellido1, InputParameter?.DatosSeguroDental?.Tomador?.Apellido2);
                TelefonoTomador = InputParameter?.DatosSeguroDental?.Tomador?.Telefono;
                FechaNacimientoTomadorStr = InputParameter?.DatosSeguroDental?.Tomador?.FechaNacimiento.ToString("dd/MM/yyyy");
                Tipovia = InputParameter?.DatosSeguroDental?.TipoVia;
                NombreVia = InputParameter?.DatosSeguroDental?.NombreVia;
                NumeroPiso = InputParameter?.DatosSeguroDental?.NumeroPiso;
                CodigoPostal = InputParameter?.DatosSeguroDental?.CodigoPostal;
                Provincia = InputParameter?.DatosSeguroDental?.Provincia;
                Poblacion = InputParameter?.DatosSeguroDental?.Poblacion;

                // Offsets the numbering of insured persons. For two entries with
                // TomadorIgualAsegurado true the titles use 2 and 3, otherwise 1 and 2.
                var sumIndex = InputParameter?.DatosSeguroDental?.Tomador?.TomadorIgualAsegurado == true ? 1 : 0;

                // Lista de asegurados
                if (InputParameter?.DatosSeguroDental?.Asegurados != null
                    && InputParameter.DatosSeguroDental.Asegurados.Any())
                {
                    // Filled locally and assigned to Asegurados once, so the view is notified a
                    // single time; with a null or empty list Asegurados stays unset.
                    var resumenAsegurados = new ObservableCollection<AseguradoDentalItemViewModel>();

                    var index = 1;
                    foreach (var asegurado in InputParameter?.DatosSeguroDental?.Asegurados)
                    {
                        // The localized "Asegurado" text is used as a format string whose {0}
                        // receives the offset number.
                        var nuevo = new AseguradoDentalItemViewModel
                        {
                            Titulo = string.Format(GetLocalizedText("Asegurado"), (index + sumIndex)),
                            Nombre = string.Format("{0} {1}", asegurado.Nombre, asegurado.Apellidos),
                            NombreTitulo = GetLocalizedText("Nombre"),
                            DocumentoIdentificacion = asegurado.DocumentoIdentificacion,
                            DocumentoIdentificacionTitulo = GetLocalizedText("NIF"),
                            FechaNacimientoStr = asegurado.FechaNacimientoStr,
                            FechaNacimientoTitulo = GetLocalizedText("FechaNacimiento")
                        };
                        
                        resumenAsegurados.Add(nuevo);
                        index++;
                    }
                    Asegurados = resumenAsegurados;
                }
            }
            catch (Exception ex)
            {
                // Any failure above ends the fill early; fields not yet assigned keep their
                // previous values.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Clears the busy flag on both success and failure.
                IsBusy = false;
            }
        }

        #region Propiedades

        /// <summary>
        /// Each property setter calls SetProperty, which stores the value and raises change
        /// notification for binding.
        /// </summary>
        private string _nombreTomador;
        public string NombreTomador { get => _nombreTomador; set { SetProperty(ref _nombreTomador, value); } }

        private string _FechaNacimientoTomadorStr;
        public string FechaNacimientoTomadorStr { get => _FechaNacimientoTomadorStr; set { SetProperty(ref _FechaNacimientoTomadorStr, value); } }

        private string _TelefonoTomador;
        public string TelefonoTomador { get => _TelefonoTomador; set { SetProperty(ref _TelefonoTomador, value); } }

        private string _DocumentoIdentificacionTomador;
        public string DocumentoIdentificacionTomador { get => _DocumentoIdentificacionTomador; set { SetProperty(ref _DocumentoIdentificacionTomador, value); } }

        private ObservableCollection<AseguradoDentalItemViewModel> _asegurados;
        public ObservableCollection<AseguradoDentalItemViewModel> Asegurados { get => _asegurados; set { SetProperty(ref _asegurados, value); } }

        private string _CuentaCargo;
        public string CuentaCargo { get => _CuentaCargo; set { SetProperty(ref _CuentaCargo, value); } }

        private string _FormaPago;
        public string FormaPago { get => _FormaPago; set { SetProperty(ref _FormaPago, value); } }

        private string _FechaEfecto;
        public string FechaEfecto { get => _FechaEfecto; set { SetProperty(ref _FechaEfecto, value); } }

        private AmountViewModel _TotalPoliza;
        public AmountViewModel TotalPoliza { get => _TotalPoliza; set { SetProperty(ref _TotalPoliza, value); } }

        private string _Tipovia;
        public string Tipovia { get => _Tipovia; set { SetProperty(ref _Tipovia, value); } }

        private string _NombreVia;
        public string NombreVia { get => _NombreVia; set { SetProperty(ref _NombreVia, value); } }

        private string _NumeroPiso;
        public string NumeroPiso { get => _NumeroPiso; set { SetProperty(ref _NumeroPiso, value); } }

        private string _CodigoPostal;
        public string CodigoPostal { get => _CodigoPostal; set { SetProperty(ref _CodigoPostal, value); } }

        private string _Provincia;
        public string Provincia { get => _Provincia; set { SetProperty(ref _Provincia, value); } }

        private string _Poblacion;
        public string Poblacion { get => _Poblacion; set { SetProperty(ref _Poblacion, value); } }

        private IMvxAsyncCommand _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                // Created once and reused through ??=; it can always execute.
                return _volverAInicioCommand ??= new MvxAsyncCommand(
                    async () => { await ExecuteVolverAInicioCommand(); },
                    () => { return CanExecuteVolverAInicioCommand(); }
                );
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Asks the navigation service to close the entire wizard rather than go back one
                // step; errors here are handled without the flag used in Initialize.
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation runs the same close-wizard path as VolverAInicioCommand.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return ExecuteVolverAInicioCommand();
        }

        #endregion
    }
}
