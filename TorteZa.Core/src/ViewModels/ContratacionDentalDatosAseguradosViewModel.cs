/*
 * Shows a read-only summary of a dental contract from the DatosSeguroDental passed in as the
 * argument. Initialize copies the address fields, builds the masked account text and the payment
 * form, and turns each insured person into a numbered AseguradoDentalItemViewModel that pairs each
 * value with its localized label. Every read of the arguments uses null-conditional access, so
 * missing address data leaves the matching property null instead of throwing. The return command
 * and back navigation both close the screen through the same method.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Converters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the contract data that this screen only reads; nothing here writes back to
    /// DatosSeguroDental.
    /// </summary>
    public class ContratacionDentalDatosAseguradosViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosDentalItemViewModel DatosSeguroDental { get; set; }
    }

    /// <summary>
    /// Read-only review of the dental contract: insured people, postal address and payment account,
    /// with a way back to the contract screen.
    /// </summary>
    public class ContratacionDentalDatosAseguradosViewModel : BaseReturnableWizardViewModel<ContratacionDentalDatosAseguradosViewModelArgs>
    {
        /// <summary>
        /// Stays null until Initialize finds at least one insured person.
        /// </summary>
        private ObservableCollection <AseguradoDentalItemViewModel> _asegurados;
        private string _Tipovia;
        private string _NombreVia;
        private string _NumeroPiso;
        private string _CodigoPostal;
        private string _Provincia;
        private string _Poblacion;
        private string _CuentaCargo;
        private string _FormaPago;
        private IMvxAsyncCommand _VolverAContratacionCommand;

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        public ContratacionDentalDatosAseguradosViewModel()
        {
        }

        /// <summary>
        /// Fills every bound property once, from InputParameter; nothing here calls the server.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is set inside the try, so the finally clears it even when building the
                // list throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The account number is masked before being shown next to the account name, giving
                // "masked - name".
                CuentaCargo = string.Format("{0} - {1}", StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.DatosSeguroDental?.NumeroCuenta!), InputParameter?.DatosSeguroDental?.NombreCuenta);
                // FormaPagoSeleccionada is shown through its plain ToString, not a localized text.
                FormaPago = InputParameter?.DatosSeguroDental?.FormaPagoSeleccionada.ToString();

                // Address parts are copied unchanged; any formatting is left to the view.
                Tipovia = InputParameter?.DatosSeguroDental?.TipoVia;
                NombreVia = InputParameter?.DatosSeguroDental?.NombreVia;
                NumeroPiso = InputParameter?.DatosSeguroDental?.NumeroPiso;
                CodigoPostal = InputParameter?.DatosSeguroDental?.CodigoPostal;
                Provincia = InputParameter?.DatosSeguroDental?.Provincia;
                Poblacion = InputParameter?.DatosSeguroDental?.Poblacion;

                // When the policyholder is also insured, numbering of the listed insured starts at
                // 2, e.g. two listed insured become 2 and 3, leaving 1 for the policyholder.
                var tomadorEsigualAsegurados = (InputParameter?.DatosSeguroDental?.Tomador?.TomadorIgualAsegurado ?? false) ? 1 : 0;

                // With no insured people, Asegurados stays null rather than becoming an empty
                // collection.
                if (InputParameter?.DatosSeguroDental?.Asegurados != null && InputParameter.DatosSeguroDental.Asegurados.Any())
                {
                    var lstAsegurados = new ObservableCollection<AseguradoDentalItemViewModel>();

                    // Counts only the listed insured, in their input order, starting at 1 before
                    // the policyholder offset is added.
                    var aseguradoOrden = 1;

                    // The null-forgiving operator is backed by the null and Any() check just
                    // above.
                    foreach (var asegurado in InputParameter?.DatosSeguroDental?.Asegurados!)
                    {
                        // Nombre joins first name and surnames with a single space, so a null
                        // surname leaves a trailing space.
                        var item = new AseguradoDentalItemViewModel
                        {
                            Titulo = string.Format(GetLocalizedText("Asegurado"), aseguradoOrden + tomadorEsigualAsegurados),
                            Nombre = string.Format("{0} {1}", asegurado.Nombre, asegurado.Apellidos),
                            NombreTitulo = GetLocalizedText("Nombre"),
                            DocumentoIdentificacion = asegurado.DocumentoIdentificacion,
                            DocumentoIdentificacionTitulo = GetLocalizedText("NIF"),
                            FechaNacimientoStr = asegurado.FechaNacimientoStr,
                            FechaNacimientoTitulo = GetLocalizedText("FechaNacimiento")
                        };

                        lstAsegurados.Add(item);
                        aseguradoOrden++;
                    }

                    // The list is assigned only after it is fully built, so bindings see one
                    // property change rather than one add event per item.
                    Asegurados = lstAsegurados;
                }
            }
            catch (Exception ex)
            {
                // Loading errors pass true to HandleTalvotixError, while the return command passes
                // false.
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        public ObservableCollection<AseguradoDentalItemViewModel> Asegurados
        {
            get => _asegurados;
            set => SetProperty(ref _asegurados, value);
        }

        public string Tipovia
        {
            get => _Tipovia;
            set => SetProperty(ref _Tipovia, value);
        }

        public string NombreVia
        {
            get => _NombreVia;
            set => SetProperty(ref _NombreVia, value);
        }

        public string NumeroPiso
        {
            get => _NumeroPiso;
            set => SetProperty(ref _NumeroPiso, value);
        }

        public string CodigoPostal
        {
            get => _CodigoPostal;
            set => SetProperty(ref _CodigoPostal, value);
        }

        public string Provincia
        {
            get => _Provincia;
            set => SetProperty(ref _Provincia, value);
        }

        public string Poblacion
        {
            get => _Poblacion;
            set => SetProperty(ref _Poblacion, value);
        }

        public string CuentaCargo
        {
            get => _CuentaCargo;
            set => SetProperty(ref _CuentaCargo, value);
        }

        public string FormaPago
        {
            get => _FormaPago;
            set => SetProperty(ref _FormaPago, value);
        }

        public IMvxAsyncCommand VolverAContratacionCommand
        {
            get
            {
                // Created on first access and cached, so every binding gets the same command
                // instance.
                _VolverAContratacionCommand = _VolverAContratacionCommand ?? new MvxAsyncCommand(async () => await ExecuteVolverAContratacionCommand(), CanExecuteVolverAContratacionCommand);
                return _VolverAContratacionCommand;
            }
        }

        private async Task ExecuteVolverAContratacionCommand()
        {
            try
            {
                // Closes this view model, which returns to whichever screen opened it; no data is
                // sent back.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                // A failed close is only reported, and the screen stays open.
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        /// <summary>
        /// Always enabled, since the screen has nothing that must be finished before going back.
        /// </summary>
        private bool CanExecuteVolverAContratacionCommand()
        {
            return true;
        }

        /// <summary>
        /// Hardware and toolbar back behave exactly like the return button.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return ExecuteVolverAContratacionCommand();
        }
    }
}
