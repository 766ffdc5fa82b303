/*
 * Drives the single-screen life insurance contracting form, which has three collapsible sections:
 * insurance data, beneficiaries and charge account. Initialize fills the read-only insurance texts
 * from InputParameter.DatosSeguro, loads the usable accounts and adds one blank beneficiary. The
 * "Siguiente" commands then open the next section, and opening any section closes the other two.
 * ContinuarCommand validates the beneficiaries again, sends a simulation request built from the
 * input data, the beneficiaries and the chosen account, and navigates to the detail screen or to
 * the error screen. Each step and each caught exception is reported as an analytics event through
 * TrackState.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System.Collections.ObjectModel;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using System.Globalization;
using System.Linq;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard step that takes ContratacionSegurosVidaAppContratarViewModelArgs. It reads
    /// DatosSeguro and Flat from that argument and passes a
    /// ContratacionSegurosVidaAppDetalleViewModelArgs on to the next screen.
    /// </summary>
    public class ContratacionSegurosVidaAppContratarViewModel : BaseReturnableWizardViewModel<ContratacionSegurosVidaAppContratarViewModelArgs>
    {
        /// <summary>
        /// Upper bound on the number of beneficiary items. CanExecuteAgregarBeneficiarioCommand
        /// allows adding only while Count is below this value, so at most three items can exist.
        /// </summary>
        private const int MAX_BENEFICIARIO_ADICIONALES = 3;
        /// <summary>
        /// Used by ValidarDocumentoDNINIE to check NIE and DNI documents.
        /// </summary>
        private readonly IValidatorService _validatorService;

        public ContratacionSegurosVidaAppContratarViewModel()
        {
            // Resolved from the MvvmCross IoC container at construction time, so the service must
            // be registered before this view model is created.
            _validatorService = Mvx.IoCProvider.Resolve<IValidatorService>();
        }

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// The base initialization runs first, so InputParameter and the navigation service are
        /// ready before the form is filled.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy stays true through the account request and the first beneficiary add, and
                // the finally block resets it even if an exception occurs.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Display texts are built before the account call, so the insurance data does not
                // depend on whether any accounts load.
                LoadDatosSeguro();
                await LoadCuentas();

                // Cuentas keeps its null default when the manager returns nothing, so both the
                // null case and the empty case lead to the alert.
                if (Cuentas == null || !Cuentas.Any())
                {
                    await _navigationService.ShowAlertDialogAsync("No dispone de cuentas para realizar la operación", "Información", "Ok");
                    // Returns to the root of the navigation stack after the user has seen the
                    // alert.
                    await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                }

                // Opens the insurance data section first; its setter collapses the beneficiaries
                // and accounts sections.
                DatosSeguroExpanded = true;
                // The collection is empty at this point, so the All check in
                // ExecuteAgregarBeneficiarioCommand is trivially true and one blank beneficiary is
                // always created.
                await AgregarBeneficiarioCommand.ExecuteAsync();
            }
            catch (Exception ex)
            {
                // Every caught exception is first tracked as an analytics error and then passed to
                // the shared error handler.
                ErrorFlat(ex);
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region COMMON
        /// <summary>
        /// Each localized template is filled with one field of DatosSeguro. If DatosSeguro is null,
        /// string.Format receives a null argument and writes it as an empty string, so the labels
        /// still render.
        /// </summary>
        private void LoadDatosSeguro()
        {
            Nombre = string.Format(GetLocalizedText("Nombre"), InputParameter?.DatosSeguro?.Nombre);
            Apellidos = string.Format(GetLocalizedText("Apellidos"), InputParameter?.DatosSeguro?.Apellidos);
            NIF = string.Format(GetLocalizedText("NIF"), InputParameter?.DatosSeguro?.NIF);
            FechaNacimiento = string.Format(GetLocalizedText("FechaNacimiento"), InputParameter?.DatosSeguro?.FechaNacimiento);
            ImporteAsegurar = string.Format(GetLocalizedText("ImporteAsegurar"), InputParameter?.DatosSeguro?.ImporteAsegurar);
            ImportePrima = string.Format(GetLocalizedText("ImportePrima"), InputParameter?.DatosSeguro?.ImportePrima);
            PrimaAnual = string.Format(GetLocalizedText("PrimaAnual"), InputParameter?.DatosSeguro?.PrimaAnual);
            FormaPago = string.Format(GetLocalizedText("FormaPago"), InputParameter?.DatosSeguro?.FormaPago);
        }
        /// <summary>
        /// Loads the user's accounts from ICuentasManager and keeps only those that are both
        /// operable and consultable.
        /// </summary>
        private async Task LoadCuentas()
        {
            // The manager is resolved on every call instead of being stored in a field.
            var cuentasResponse = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();

            if (cuentasResponse != null && cuentasResponse.Any())
            {
                // Cuentas is assigned only when the response has items; otherwise it keeps its
                // previous value, which is null on first load.
                Cuentas = MappingCuentas(cuentasResponse.Where(c => c.EsOperable && c.EsConsultable).ToList());
            }
        }
        /// <summary>
        /// Mapping to table items
        /// </summary>
        /// <param name="cuentaManagerModels"></param>
        private List<CuentaItemViewModel> MappingCuentas(List<CuentaManagerModel> cuentaManagerModels)
        {
            // Builds a new list of row view models, so the manager models are never changed.
            var cuentasViewModels = new List<CuentaItemViewModel>();

            foreach (var cuenta in cuentaManagerModels)
            {
                // CuentasHelper.EsCuentaMetas is called with the whole filtered list, and accounts
                // for which it returns true are left out of the result.
                if (!CuentasHelper.EsCuentaMetas(cuenta.Iban, cuentaManagerModels))
                {
                    // Every row starts unselected, and the balance is wrapped together with its
                    // currency symbol for display.
                    CuentaItemViewModel cuentaItemViewModel = new()
                    {
                        Alias = cuenta.Alias,
                        CodigoMoneda = cuenta.CodigoMoneda,
                        Iban = cuenta.Iban,
                        NumCuenta = cuenta.Numero,
                        IbanFormateado = cuenta.IbanFormateado,
                        IdBanco = cuenta.IdBanco,
                        IdInternoCuenta = cuenta.IdInternoCuenta,
                        IsSelected = false,
                        SaldoCapital = new AmountViewModel(cuenta.SaldoCapital, cuenta.SimboloMoneda),
                        SimboloMoneda = cuenta.SimboloMoneda
                    };

                    cuentasViewModels.Add(cuentaItemViewModel);
                }
            }

            return cuentasViewModels;
        }

        #endregion COMMON

        #region DATOS SEGURO
        /// <summary>
        ///  Declaraciones
        /// </summary>
        private IMvxAsyncCommand _SiguienteDatosCommand;

        /// <summary>
        ///  Propiedades
        /// </summary>
        private string _TitularSeleccionado;
        /// <summary>
        /// Holds the formatted holder text that is shown once the user moves from the insurance
        /// data section to the beneficiaries section.
        /// </summary>
        public string TitularSeleccionado
        {
            get { return _TitularSeleccionado; }
            set
            {
                SetProperty(ref _TitularSeleccionado, value);
            }
        }
        private string nombre;
        public string Nombre
        {
            get { return nombre; }
            set
            {
                SetProperty(ref nombre, value);
            }
        }
        private string apellidos;
        public string Apellidos
        {
            get { return apellidos; }
            set
            {
                SetProperty(ref apellidos, value);
            }
        }
        private string nif;
        public string NIF
        {
            get { return nif; }
            set
            {
                SetProperty(ref nif, value);
            }
        }
        private string fechaNacimiento;
        public string FechaNacimiento
        {
            get { return fechaNacimiento; }
            set
            {
                SetProperty(ref fechaNacimiento, value);
            }
        }
        private string importeAsegurar;
        public string ImporteAsegurar
        {
            get { return importeAsegurar; }
            set
            {
                SetProperty(ref importeAsegurar, value);
            }
        }
        private string importePrima;
        public string ImportePrima
        {
            get { return importePrima; }
            set
            {
                SetProperty(ref importePrima, value);
            }
        }
        private string primaAnual;
        public string PrimaAnual
        {
            get { return primaAnual; }
            set
            {
                SetProperty(ref primaAnual, value);
            }
        }
        private string formaPago;
        public string FormaPago
        {
            get { return formaPago; }
            set
            {
                SetProperty(ref formaPago, value);
            }
        }
        private bool _datosSeguroExpanded;
        /// <summary>
        /// The three Expanded properties act as an accordion. Setting one of them to true sets the
        /// other two to false, and setting one to false changes nothing else. Because the others
        /// are only ever set to false, their setters do not cascade further.
        /// </summary>
        public bool DatosSeguroExpanded
        {
            get { return _datosSeguroExpanded; }
            set
            {
                SetProperty(ref _datosSeguroExpanded, value);
                if (value == true)
                {
                    BeneficiariosExpanded = CuentasExpanded = false;
                }
            }
        }

        /// <summary>
        ///  Comandos
        /// </summary>
        public IMvxAsyncCommand SiguienteDatosCommand
        {
            get
            {
                // Created lazily on first read and then cached. The final false argument of
                // MvxAsyncCommand turns off concurrent execution, so a repeated tap while the
                // command is running does not start it again. The other commands in this class are
                // built the same way.
                _SiguienteDatosCommand = _SiguienteDatosCommand ?? new MvxAsyncCommand(
               async () => await ExecuteSiguienteDatosCommand(),
               () => CanExecuteSiguienteDatosCommand()
               , false);
                return _SiguienteDatosCommand;
            }
        }

        /// <summary>
        ///  Metodos
        /// </summary>
        private async Task ExecuteSiguienteDatosCommand()
        {
            try
            {
                // Opening the beneficiaries section collapses the insurance data section through
                // the accordion setters.
                BeneficiariosExpanded = true;
                TitularSeleccionado = string.Format(GetLocalizedText("TitularSeleccionado"), InputParameter.DatosSeguro.Nombre);
                // Sends analytics step 1 and writes the insured amount into Flat.ProcessQuantity,
                // which steps 2 and 3 and ErrorFlat then read.
                PasoDatosSeguroFlat();
            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSiguienteDatosCommand()
        {
            return true;
        }
        #endregion DATOS SEGURO

        #region BENEFICIARIOS
        /// <summary>
        /// Bindable result of the last press of SiguienteBeneficiariosCommand: true after a valid
        /// list, false after an invalid one.
        /// </summary>
        private bool _BeneficiarioValidado;
        public bool BeneficiarioValidado
        {
            get
            {
                return _BeneficiarioValidado;
            }
            set
            {
                SetProperty(ref _BeneficiarioValidado, value);
            }
        }

        /// <summary>
        /// Stores the same validation result as BeneficiarioValidado but without raising a change
        /// notification.
        /// </summary>
        private bool beneficiariosValidado;

        private IMvxAsyncCommand _SiguienteBeneficiariosCommand;

        bool _BeneficiariosExpanded;
        public bool BeneficiariosExpanded
        {
            get { return _BeneficiariosExpanded; }
            set
            {
                SetProperty(ref _BeneficiariosExpanded, value);
                if (value == true)
                {
                    CuentasExpanded = DatosSeguroExpanded = false;
                }
            }
        }

        /// <summary>
        ///  Propiedades
        /// </summary>

        ObservableCollection<BeneficiarioItemViewModel> _Beneficiarios = new ObservableCollection<BeneficiarioItemViewModel>();
        /// <summary>
        /// Replacing the whole collection re-evaluates AgregarBeneficiarioCommand, because its
        /// limit depends on the item count.
        /// </summary>
        public ObservableCollection<BeneficiarioItemViewModel> Beneficiarios
        {
            get { return _Beneficiarios; }
            set
            {
                SetProperty(ref _Beneficiarios, value);
                AgregarBeneficiarioCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        ///  Declaraciones
        /// </summary>

        private IMvxAsyncCommand _agregarBeneficiarioCommand;
        /// <summary>
        /// Handed to every beneficiary item except the first one (see CrearBeneficiario), so each
        /// item can ask for its own removal.
        /// </summary>
        private IMvxAsyncCommand<BeneficiarioItemViewModel> _eliminarBeneficiarioCommand;

        /// <summary>
        ///  Comandos
        /// </summary>
        public IMvxAsyncCommand SiguienteBeneficiariosCommand
        {
            get
            {
                _SiguienteBeneficiariosCommand = _SiguienteBeneficiariosCommand ?? new MvxAsyncCommand(
               async () => await ExecuteSiguienteBeneficiariosCommand(),
               () => CanExecuteSiguienteBeneficiariosCommand()
               , false);
                return _SiguienteBeneficiariosCommand;
            }
        }

        public IMvxAsyncCommand AgregarBeneficiarioCommand
        {
            get
            {
                _agregarBeneficiarioCommand = _agregarBeneficiarioCommand ?? new MvxAsyncCommand(
               async () => await ExecuteAgregarBeneficiarioCommand(),
               () => CanExecuteAgregarBeneficiarioCommand()
               , false);
                return _agregarBeneficiarioCommand;
            }
        }

        public IMvxAsyncCommand<BeneficiarioItemViewModel> EliminarBeneficiarioCommand
        {
            get
            {
                // Has no canExecute delegate, so it is always enabled; a null argument is ignored
                // in the handler.
                _eliminarBeneficiarioCommand = _eliminarBeneficiarioCommand ?? new MvxAsyncCommand<BeneficiarioItemViewModel>(
               async opcion => await Execute_EliminarBeneficiarioCommandCommand(opcion)
               , null
               , false);
                return _eliminarBeneficiarioCommand;
            }
        }

        /// <summary>
        ///  Metodos
        /// </summary>
        private async Task ExecuteSiguienteBeneficiariosCommand()
        {
            try
            {
                // Validation also sets _mensajeError, which the dialog below shows when the list
                // is invalid.
                bool beneficiariosValido = ValidarBeneficiarios();
                beneficiariosValidado = beneficiariosValido;
                if (beneficiariosValido)
                {
                    // A valid list enables and opens the accounts section. Opening it collapses
                    // the beneficiaries section.
                    CuentaEnabled = true;
                    CuentasExpanded = true;
                    BeneficiarioValidado = true;
                }
                else
                {
                    BeneficiarioValidado = false;
                    await _navigationService.ShowConfirmationDialogAsync(_mensajeError);
                }
                // Analytics step 2 is sent whether or not validation passed.
                PasoDatosBeneficiariosFlat();
            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSiguienteBeneficiariosCommand()
        {
            return true;
        }

        private bool ValidarBeneficiarios()
        {
            // The percentage total must be greater than 99 and at most 100. For example, 50 + 50 =
            // 100 passes, while 33 + 33 + 33 = 99 fails because 99 is not greater than 99.
            int valorMinimo = 99;
            int valorMaximo = 100;

            // An empty list is invalid, and this early return leaves _mensajeError unchanged.
            if (Beneficiarios == null || !Beneficiarios.Any())
            {
                return false;
            }

            // A single untouched item (blank name, blank NIF, no percentage) counts as valid. In
            // that case MappingBeneficiarios later sends an empty beneficiary list.
            if (Beneficiarios != null && Beneficiarios.Count == 1 &&
                string.IsNullOrWhiteSpace(Beneficiarios[0].Nombre) &&
                string.IsNullOrWhiteSpace(Beneficiarios[0].NIF) &&
                Beneficiarios[0].PorcentajeAsignado == null)
            {
                return true; // Retorna true si cumple con la condición
            }

            // Names are checked on every item; whitespace-only names count as missing.
            var validoNombre = Beneficiarios.All(b => !string.IsNullOrWhiteSpace(b.Nombre));

            // All runs first, so the sums only run when every item has a percentage. For example,
            // 60 and 40 sum to 100, which is valid, while 60 and 30 sum to 90, which fails.
            var validoPorcentajeAsignado = Beneficiarios.All(b => b.PorcentajeAsignado.HasValue) && Beneficiarios.Sum(b => b.PorcentajeAsignado) > valorMinimo && Beneficiarios.Sum(b => b.PorcentajeAsignado) <= valorMaximo;

            var validoNIF = false;
            // The NIF is optional: only items with a non-blank NIF are checked, and if no item has
            // one the NIF check passes.
            var beneficiariosConNIF = Beneficiarios.Where(b => !string.IsNullOrWhiteSpace(b.NIF));

            if (beneficiariosConNIF != null && beneficiariosConNIF.Any())
            {
                validoNIF = beneficiariosConNIF.All(b => ValidarDocumentoDNINIE(b.NIF));
            }
            else
            {
                validoNIF = true;
            }

            // Only one message is kept, chosen in this order: percentage first, then NIF, then
            // name. For example, a missing name together with a total of 90 shows the percentage
            // message.
            if (!validoPorcentajeAsignado)
            {
                _mensajeError = GetLocalizedText("PorcentajeAsignadoError");
            }
            else if (!validoNIF)
            {
                _mensajeError = "Dni no es correcto";
            }
            else if (!validoNombre)
            {
                _mensajeError = "Nombre de beneficiario es requerido";
            }
            else
            {
                _mensajeError = string.Empty;
            }

            // The result is the AND of all three checks, independent of which message was chosen.
            return validoNombre && validoNIF && validoPorcentajeAsignado;
        }

        /// <summary>
        /// Removes spaces and hyphens and converts to upper case before validating. For example,
        /// "x-1234567-l" becomes "X1234567L" and is sent to the NIE check.
        /// </summary>
        private bool ValidarDocumentoDNINIE(string documentoNIENIF)
        {
            if (!string.IsNullOrEmpty(documentoNIENIF))
            {
                string formato = documentoNIENIF.Replace(" ", "").Replace("-", "").ToUpper();

                // The first character chooses the validator: X, Y or Z means an NIE, and anything
                // else is checked as a DNI with its letter.
                string primeraLetra = formato.Substring(0, 1);
                if (primeraLetra == "X" || primeraLetra == "Y" || primeraLetra == "Z")
                {
                    return _validatorService.EsNIE(formato);
                }
                else
                {
                    return _validatorService.ValidarDniYLetra(formato);
                }
            }
            // A null or empty document is rejected. ValidarBeneficiarios only calls this method
            // for non-blank NIFs.
            return false;
        }

        private async Task ExecuteAgregarBeneficiarioCommand()
        {
            try
            {
                // A new item is added only when every existing item has a non-blank name and a
                // percentage above zero. A null percentage makes the lifted comparison false, so a
                // half-filled item blocks adding another one.
                if (Beneficiarios.All(b => !string.IsNullOrWhiteSpace(b.Nombre) && b.PorcentajeAsignado > 0))
                {
                    var beneficiario = CrearBeneficiario();
                    Beneficiarios.Add(beneficiario);
                    // Adding to the collection does not run the Beneficiarios setter, so the
                    // change is raised by hand and the enabled state of Continuar is re-evaluated.
                    await RaisePropertyChanged(nameof(Beneficiarios));
                    ContinuarCommand.RaiseCanExecuteChanged();
                }
            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteAgregarBeneficiarioCommand()
        {
            if (Beneficiarios != null)
            {
                // With the limit of 3, the add command is enabled for counts 0, 1 and 2 and
                // disabled at 3.
                return Beneficiarios.Count < MAX_BENEFICIARIO_ADICIONALES;
            }
            return false;
        }

        /// <summary>
        /// Builds a blank item whose title number is the current count plus one; for example, with
        /// two existing items the new title shows 3.
        /// </summary>
        private BeneficiarioItemViewModel CrearBeneficiario()
        {
            var beneficiario = new BeneficiarioItemViewModel
            {
                //PermiteEliminar se encarga a que haya mas de un beneficiario si no no permite eliminar
                PermiteEliminar = Beneficiarios != null && Beneficiarios.Any(),

                //EliminarBeneficiario asigna el comando de eliminar solo si hay beneficiarios creados
                EliminarBeneficiario = Beneficiarios != null && Beneficiarios.Any() ? EliminarBeneficiarioCommand : null,

                //Titulo sirve para les titulo de los items 
                Titulo = string.Format(GetLocalizedText("Beneficiario"), (Beneficiarios?.Count + 1))
            };
            return beneficiario;
        }

        /// <summary>
        /// Removes an item only after the user confirms in a dialog with Eliminar and Cancelar
        /// buttons.
        /// </summary>
        private async Task Execute_EliminarBeneficiarioCommandCommand(BeneficiarioItemViewModel opcion)
        {
            if (opcion != null)
            {
                // The dialog result is a bool; only true leads to removal.
                var resultado = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedText("ConfirmarEliminar"), GetLocalizedText("ConfirmarEliminarTitulo"), GetLocalizedText("Eliminar"), GetLocalizedText("Cancelar"));
                if (resultado)
                {
                    EliminarBeneficiario(opcion);
                    // After a removal, the count limit for adding and the enabled state of
                    // Continuar may both change, so both are re-evaluated.
                    AgregarBeneficiarioCommand.RaiseCanExecuteChanged();
                    ContinuarCommand.RaiseCanExecuteChanged();
                }
            }
        }
        private void EliminarBeneficiario(BeneficiarioItemViewModel opcion)
        {
            // Renumbers the remaining titles by position. Removing the second of three items turns
            // "Beneficiario 3" into "Beneficiario 2".
            Beneficiarios.Remove(opcion);
            //Actualiza los titulos de los items en base al orden en el que se muestran
            for (int i = 0; i < Beneficiarios.Count; i++)
            {
                Beneficiarios.ElementAt(i).Titulo = string.Format(GetLocalizedText("Beneficiario"), i + 1);
            }
        }

        /// <summary>
        /// Written by ValidarBeneficiarios and shown by ExecuteSiguienteBeneficiariosCommand when
        /// validation fails.
        /// </summary>
        private string _mensajeError { get; set; }

        #endregion BENEFICIARIOS

        #region CUENTAS

        /// <summary>
        ///  Propiedades
        /// </summary>

        private List<CuentaItemViewModel> cuentas;
        /// <summary>
        /// Filled once by LoadCuentas and read by the selection command and by Initialize's
        /// empty-list check.
        /// </summary>
        public List<CuentaItemViewModel> Cuentas
        {
            get { return cuentas; }
            set
            {
                SetProperty(ref cuentas, value);
            }
        }

        /// <summary>
        /// The account whose NumCuenta is charged in the simulation request. Its Alias and Iban are
        /// shown on the detail screen.
        /// </summary>
        private CuentaItemViewModel cuentaSeleccionada;
        public CuentaItemViewModel CuentaSeleccionada
        {
            get
            {
                return cuentaSeleccionada;
            }
            set
            {
                SetProperty(ref cuentaSeleccionada, value);
                // Both Siguiente and Continuar depend on a selected account, so both commands are
                // re-evaluated whenever it changes.
                SiguienteCuentaCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        ///  Declaraciones
        /// </summary>
        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        private IMvxAsyncCommand _siguienteCuentaCommand;

        /// <summary>
        ///  Comandos
        /// </summary>
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand
        {
            get
            {
                _seleccionarCuentaCommand = _seleccionarCuentaCommand ?? new MvxAsyncCommand<CuentaItemViewModel>(
                async cuenta => await ExecuteSeleccionarCuentaCommand(cuenta),
                cuenta => CanExecuteSeleccionarCuentaCommand()
                , false);
                return _seleccionarCuentaCommand;
            }
        }

        public IMvxAsyncCommand SiguienteCuentaCommand
        {
            get
            {
                _siguienteCuentaCommand = _siguienteCuentaCommand ?? new MvxAsyncCommand(
                async () => await ExecuteSiguienteCuentaCommand(),
                () => CanExecuteSiguienteCuentaCommand()
                , false);
                return _siguienteCuentaCommand;
            }
        }

        /// <summary>
        ///  Metodos
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                // Clears the flag on every row before marking the chosen one, so at most one row
                // is marked selected.
                foreach (var cuentaAux in Cuentas)
                {
                    cuentaAux.IsSelected = false;
                }

                cuenta.IsSelected = true;
                CuentaSeleccionada = cuenta;
                // Toggles the section. It usually closes it after a pick, but if it was closed,
                // opening it collapses the other sections.
                CuentasExpanded = !CuentasExpanded;
                // Sends analytics step 3 on every selection, including repeated ones.
                PasoCuentaCargoFlat();
            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Selection is enabled only when at least one account was loaded.
        /// </summary>
        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return Cuentas != null && Cuentas.Any();
        }

        /// <summary>
        /// Only collapses the accounts section; the selection itself is kept.
        /// </summary>
        private async Task ExecuteSiguienteCuentaCommand()
        {
            try
            {
                CuentasExpanded = false;
            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Enabled only once an account has been chosen.
        /// </summary>
        private bool CanExecuteSiguienteCuentaCommand()
        {
            return CuentaSeleccionada != null;
        }

        /// <summary>
        ///  Propiedades
        /// </summary>

        private bool cuentaEnabled;
        /// <summary>
        /// Set to true only after the beneficiary list has passed validation.
        /// </summary>
        public bool CuentaEnabled
        {
            get
            {
                return cuentaEnabled;
            }
            set
            {
                SetProperty(ref cuentaEnabled, value);
            }
        }

        /// <summary>
        /// Opening this section collapses both others. ExecuteSeleccionarCuentaCommand toggles it.
        /// </summary>
        private bool _CuentasExpanded;
        public bool CuentasExpanded
        {
            get { return _CuentasExpanded; }
            set
            {
                SetProperty(ref _CuentasExpanded, value);
                if (value == true)
                {
                    DatosSeguroExpanded = BeneficiariosExpanded = false;
                }
            }
        }

        #endregion CUENTAS

        #region BOTON CONTINUAR

        /// <summary>
        /// Declaraciones
        /// </summary>
        private IMvxAsyncCommand _continuarCommand;
        /// <summary>
        ///  Comandos
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(
                async () => await ExecuteContinuarCommand(),
                () => CanExecuteContinuarCommand()
                , false);
                return _continuarCommand;
            }
        }

        /// <summary>
        ///  Metodos
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;

                // Validates again because the list may have changed since the beneficiaries step.
                // On failure the percentage message is shown and nothing is sent.
                if (!ValidarBeneficiarios())
                {
                    await _navigationService.ShowConfirmationDialogAsync(GetLocalizedText("PorcentajeAsignadoError"));
                    return;
                }

                // FechaNacimiento must be in dd/MM/yyyy form; for example "05/03/1980" parses as 5
                // March 1980. Any other format throws and is handled by the catch block.
                // SumaAsegurada is the insured Amount converted to decimal.
                var simularResponse = await Mvx.IoCProvider.Resolve<ISegurosVidaManager>().SimularContratacion(new SimularContratacionRequest()
                {
                    Beneficiarios = MappingBeneficiarios() ?? new List<BeneficiarioSeguroVida>(),
                    CaseId = InputParameter.DatosSeguro.CaseId,
                    FormaPago = InputParameter.DatosSeguro.FormaPago,
                    NumeroCuentaCargo = cuentaSeleccionada.NumCuenta,
                    FechaNacimiento = DateTime.ParseExact(InputParameter.DatosSeguro.FechaNacimiento, "dd/MM/yyyy", CultureInfo.GetCultureInfo("es-ES")),
                    SumaAsegurada = Convert.ToDecimal(InputParameter.DatosSeguro.ImporteAsegurar.Amount),
                    NombreCompletoTomador = App.Usuario.NombreCompleto,
                });

                // A non-null response carries the IdOperacion that the detail screen needs. The
                // beneficiaries sent to that screen are formatted copies, not the editable items.
                if (simularResponse != null)
                {
                    //Mapping al model que se muestra por pantalla
                    var detalleOperacion = new ContratacionSegurosVidaAppDetalleViewModelArgs()
                    {
                        ContratacionSeguros = new ContratacionSegurosVidaAppItemViewModel()
                        {
                            DatosSeguro = InputParameter?.DatosSeguro,
                            Beneficiarios = GenerarListadoFormateadoBeneficiarios(),
                            NombreCuenta = CuentaSeleccionada?.Alias,
                            NumeroCuenta = CuentaSeleccionada?.Iban
                        },
                        IdOperacion = simularResponse.IdOperacion,
                        CaseId = InputParameter?.DatosSeguro.CaseId,
                    };
                    await _navigationService.Navigate<ContratacionSegurosVidaAppDetalleViewModel, ContratacionSegurosVidaAppDetalleViewModelArgs>(detalleOperacion);
                }
                else
                {
                    // A null simulation response goes to the error screen without any arguments.
                    await _navigationService.Navigate<ContratacionSegurosVidaAppErrorViewModel>();
                }
            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Requires a chosen account and at least one beneficiary item; the validity of the list is
        /// checked only when the command runs.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return CuentaSeleccionada != null && Beneficiarios != null && Beneficiarios.Any();
        }

        /// <summary>
        /// Sends every beneficiary only when all of them have a non-empty name and a percentage.
        /// Otherwise it returns an empty list, which is what the single blank-item case sends.
        /// </summary>
        private List<BeneficiarioSeguroVida> MappingBeneficiarios()
        {
            List<BeneficiarioSeguroVida> beneficiariosRequest = new List<BeneficiarioSeguroVida>();

            if (Beneficiarios != null && Beneficiarios.Any())
            {
                if (Beneficiarios.All(b => !string.IsNullOrEmpty(b.Nombre) && b.PorcentajeAsignado != null))
                {
                    foreach (var item in Beneficiarios)
                    {
                        BeneficiarioSeguroVida beneficiario = new BeneficiarioSeguroVida
                        {
                            NombreCompleto = item.Nombre,
                            NIF = item.NIF,
                            Porcentaje = (decimal)item.PorcentajeAsignado
                        };
                        beneficiariosRequest.Add(beneficiario);
                    }
                }
            }

            return beneficiariosRequest;
        }

        /// <summary>
        /// Builds new display items with localized labels. A missing NIF produces an empty NIFStr,
        /// so no NIF line is formatted for that item.
        /// </summary>
        private List<BeneficiarioItemViewModel> GenerarListadoFormateadoBeneficiarios()
        {
            if (Beneficiarios == null)
            {
                return new List<BeneficiarioItemViewModel>();
            }

            // The percentage template receives the value and " %" as two separate format
            // arguments.
            return Beneficiarios.Select(item => new BeneficiarioItemViewModel
            {
                Nombre = item.Nombre,
                NIF = item.NIF,
                Titulo = item.Titulo,
                PorcentajeAsignado = item.PorcentajeAsignado,
                NombreStr = string.Format(GetLocalizedText("Nombre"), item.Nombre),
                NIFStr = !string.IsNullOrEmpty(item.NIF) ? string.Format(GetLocalizedText("NIF"), item.NIF) : "",
                PorcentajeAsignadoStr = string.Format(GetLocalizedText("PorcentajeAsignadoStr"), item.PorcentajeAsignado, " %")
            }).ToList();
        }

        #endregion BOTON CONTINUAR

        #region DATA LAYER

        /// <summary>
        /// Returns null. The step events are sent by the explicit TrackState calls in the methods
        /// below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Step 1 event. It also stores the insured amount as ProcessQuantity, which is then sent
        /// with the later steps and with error events.
        /// </summary>
        void PasoDatosSeguroFlat()
        {
            // Reads InputParameter.Flat directly, so Flat must be set for this step; the builder
            // calls below use null-conditional access instead.
            PropiedadesFlat flat = InputParameter.Flat;
            flat.ProcessQuantity = $"{InputParameter?.DatosSeguro?.ImporteAsegurar?.Amount}";
            TrackState(new DataLayerBuilder()
                    .WithSubsections("seguros", "contratacion seguro Ibervida Personal", "1 datos seguro")
                    .WithProductName("seguro Ibervida Personal")
                    .WithProductType("seguros")
                    .WithProcessType("contratacion")
                    .WithProcessName("contratacion seguro Ibervida Personal")
                    .WithProcessStatus("en curso")
                    .WithProcessStep("1")
                    .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithEvent(1, InputParameter?.Flat?.TransactionId)
                    .Build());
        }

        /// <summary>
        /// Step 2 event, with event number 2 and the same product and process fields as step 1.
        /// </summary>
        void PasoDatosBeneficiariosFlat()
        {
            TrackState(new DataLayerBuilder()
                    .WithSubsections("seguros", "contratacion seguro Ibervida Personal", "2 datos beneficiarios")
                    .WithProductName("seguro Ibervida Personal")
                    .WithProductType("seguros")
                    .WithProcessType("contratacion")
                    .WithProcessName("contratacion seguro Ibervida Personal")
                    .WithProcessStatus("en curso")
                    .WithProcessStep("2")
                    .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithEvent(2, InputParameter?.Flat?.TransactionId)
                    .Build());
        }

        /// <summary>
        /// Step 3 event, sent every time an account is selected.
        /// </summary>
        void PasoCuentaCargoFlat()
        {
            TrackState(new DataLayerBuilder()
                    .WithSubsections("seguros", "contratacion seguro Ibervida Personal", "3 cuenta a cargo")
                    .WithProductName("seguro Ibervida Personal")
                    .WithProductType("seguros")
                    .WithProcessType("contratacion")
                    .WithProcessName("contratacion seguro Ibervida Personal")
                    .WithProcessStatus("en curso")
                    .WithProcessStep("3")
                    .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithEvent(3, InputParameter?.Flat?.TransactionId)
                    .Build());
        }

        /// <summary>
        /// Error event. It carries the error type in the page content type and the error message as
        /// an extra subsection, with no step or status.
        /// </summary>
        void ErrorFlat(Exception ex)
        {
            TrackState(new DataLayerBuilder()
                        .WithPageContentType($"error:{DataLayerBuilder.GetErrorType(ex)}")
                        .WithSubsections("seguros", "contratacion seguro Ibervida Personal", "error", DataLayerBuilder.GetErrorMessage(ex))
                        .WithProductName("seguro Ibervida Personal")
                        .WithProductType("seguros")
                        .WithProcessType("contratacion")
                        .WithProcessName("contratacion seguro Ibervida Personal")
                        .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                        .WithTransactionID(InputParameter?.Flat?.TransactionId)
                        .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                        .Build());
        }

        #endregion DATA LAYER
    }
}
