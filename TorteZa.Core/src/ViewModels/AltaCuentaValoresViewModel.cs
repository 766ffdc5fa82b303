/*
 * Runs a three-step wizard that opens a securities account charged to one of the user's own
 * accounts. Initialize loads the accounts the user can operate on and consult into Cuentas. The
 * user picks one, and SiguienteCuentaCargoCommand simulates the opening. The simulation response
 * is kept in a field, and its Operacion value feeds the two document downloads, the prior
 * signature and the final navigation, so the simulation must succeed before any later step works.
 * The download flags and the acceptance flag gate the commands through their setters. The expander
 * setters keep at most one panel open, and PropiedadesFlat carries analytics values across the
 * steps and on to the signing screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands; // Keep for IMvxAsyncCommand
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard screen that stays returnable and collects everything the signing screen needs: the
    /// operation id, the chosen account, the ordering party and the analytics state.
    /// </summary>
    public class AltaCuentaValoresViewModel : BaseReturnableWizardViewModel
    {
        #region Private fields

        // Response of SimularAltaCuentaValores
        private SimularAltaCuentaValoresResponse response;

        // Flat tracking
        private PropiedadesFlat flat;

        // Account management
        private List<CuentaItemViewModel> cuentas;
        /// <summary>
        /// Assigned only by SeleccionarCuentaCommand; its Alias and NumCuenta feed both the
        /// simulation request and the data handed to the signing screen.
        /// </summary>
        private CuentaItemViewModel cuentaSeleccionada;
        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        private IMvxAsyncCommand _siguienteCuentaCargoCommand;
        private bool cuentaCargoEnabled;

        // Document
        private IMvxAsyncCommand descargarContratoCommand;
        private IMvxAsyncCommand descargarAnexoCommand;

        // Acceptance
        private IMvxAsyncCommand _siguienteAceptacionCommand;
        private IMvxAsyncCommand _aceptarCondicionesCommand;

        /// <summary>
        /// Progress of the conditions step. Both download flags must be true before
        /// AceptarCondicionesCommand can run, and all three of the first flags must be true before
        /// SiguienteAceptacionCommand can run. Selecting another account resets every one of them
        /// to false.
        /// </summary>
        private bool contratoDescargado;
        private bool anexoDescargado;
        private bool aceptado;
        private bool aceptacionEnabled;
        /// <summary>
        /// Becomes true only after FirmarDocumentosPrevioAltaCuentaValores returns a result that is
        /// not rejected.
        /// </summary>
        private bool isAceptacionSiguiente;
        private bool resumenEnabled;

        // Signing
        private IMvxAsyncCommand _altaCuentaCommand;

        // Panel expanders
        private bool cuentasExpanded;
        /// <summary>
        /// Backing fields for the three panels; each expander setter collapses the other two when
        /// set to true.
        /// </summary>
        private bool aceptacionExpanded;
        private bool resumenExpanded;

        // Datos header resumen
        private string ordenante;
        private string domicilio;

        #endregion

        #region Constructor

        public AltaCuentaValoresViewModel()
        {
        }

        #endregion

        #region Wizard overrides

        /// <summary>
        /// Tells the wizard base that this screen is not a non-returnable checkpoint.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        #endregion

        #region Initialize

        /// <summary>
        /// Calls base.Initialize first, then loads the accounts and opens the first panel. The
        /// other steps stay disabled until an account is simulated. Any exception goes to
        /// HandleTalvotixError with true, and IsBusy is cleared in every case.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                await LoadData();

                CuentaCargoEnabled = true;
                CuentasExpanded = true;

                // Two lines: the user's full name, then the NIF on its own line. The same string
                // is passed on as Ordenante to the signing screen.
                Ordenante = App.Usuario.NombreCompleto + Environment.NewLine + App.Usuario.NIF;

                // flat must exist before RegistrarInicio reads it and before any account selection
                // writes ProductCode into it. At this point ProductCode is still unset, so the
                // step 1 event is sent without a product code.
                flat = new PropiedadesFlat
                {
                    ProcessOrigin = "menu contratacion"
                };
                RegistrarInicio();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadData()
        {
            // If the manager returns null or an empty list, Cuentas stays null, and
            // SeleccionarCuentaCommand then cannot execute.
            var cuentas = await Mvx.IoCProvider
                .Resolve<ICuentasManager>().GetMisCuentas();

            if (cuentas != null && cuentas.Any())
            {
                // Accounts are filtered to operable and consultable ones before mapping.
                // MappingCuentas therefore receives only the filtered list, and that list is also
                // what it passes to EsCuentaMetas.
                Cuentas = MappingCuentas(cuentas
                        .Where(c => c.EsOperable && c.EsConsultable)
                        .ToList());
            }
        }

        /// <summary>
        /// Builds a fresh item view model for each account that EsCuentaMetas does not flag. Every
        /// item starts unselected, and SaldoCapital is wrapped in an AmountViewModel with the
        /// account's currency symbol. The result may be an empty list.
        /// </summary>
        private List<CuentaItemViewModel> MappingCuentas(List<CuentaManagerModel> cuentaManagerModels)
        {
            var cuentas = new List<CuentaItemViewModel>();

            foreach (var cuenta in cuentaManagerModels)
            {
                // Passes the whole list so the helper can judge each IBAN against the other
                // accounts.
                if (!CuentasHelper.EsCuentaMetas(cuenta.Iban, cuentaManagerModels))
                {
                    var cuentaItemViewModel = new CuentaItemViewModel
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

                    cuentas.Add(cuentaItemViewModel);
                }
            }

            return cuentas;
        }

        #endregion

        #region Properties

        public List<CuentaItemViewModel> Cuentas
        {
            get => cuentas;
            set
            {
                SetProperty(ref cuentas, value);
            }
        }

        /// <summary>
        /// Both the next-step command and the final command check this value, so their CanExecute
        /// state is refreshed after every assignment.
        /// </summary>
        public CuentaItemViewModel CuentaSeleccionada
        {
            get => cuentaSeleccionada;
            set
            {
                SetProperty(ref cuentaSeleccionada, value);
                SiguienteCuentaCargoCommand.RaiseCanExecuteChanged();
                AltaCuentaCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region Commands

        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand => _seleccionarCuentaCommand ??
            (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaItemViewModel>(async (cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta),
                (cuenta) => CanExecuteSeleccionarCuentaCommand()));

        /// <summary>
        /// Clears IsSelected on every item, so only the tapped one stays marked. It then resets all
        /// progress flags, which closes off the conditions and summary steps until
        /// SiguienteCuentaCargoCommand runs again for the new account. It also records the step 2
        /// analytics event, which fires on each selection, not when the conditions panel opens.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                foreach (var cuentaItemTmp in Cuentas)
                {
                    cuentaItemTmp.IsSelected = false;
                }

                cuenta.IsSelected = true;
                CuentaSeleccionada = cuenta;

                // Chained assignment sets all six flags to false. The setters of
                // ContratoDescargado, AnexoDescargado and Aceptado refresh the commands that
                // depend on them.
                ContratoDescargado = AnexoDescargado = Aceptado = AceptacionEnabled = ResumenEnabled = IsAceptacionSiguiente = false;

                // Stored so that every later analytics event and the signing screen carry the
                // chosen account number.
                flat.ProductCode = CuentaSeleccionada?.NumCuenta;

                RegistrarAceptacionCondiciones();

                SiguienteAceptacionCommand.RaiseCanExecuteChanged();
                AltaCuentaCommand.RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// True only when the list exists and has at least one account.
        /// </summary>
        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return Cuentas != null && Cuentas.Any();
        }

        public IMvxAsyncCommand SiguienteCuentaCargoCommand => _siguienteCuentaCargoCommand ??
            (_siguienteCuentaCargoCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteCuentaCargoCommand(),
                () => CanExecuteSiguienteCuentaCargoCommand()));

        /// <summary>
        /// Builds the simulation request from the selected account's alias and number, then keeps
        /// the response in the field because every later step reads response.Operacion. A response
        /// that is not rejected opens the conditions panel, and expanding it collapses the accounts
        /// panel through its setter. A rejected response only shows a localized alert. The outer
        /// finally clears IsBusy after either path or an exception.
        /// </summary>
        private async Task ExecuteSiguienteCuentaCargoCommand()
        {
            try
            {
                try
                {
                    IsBusy = true;

                    var manager = Mvx.IoCProvider.Resolve<IAltaCuentaValoresManager>();
                    var request = new SimularAltaCuentaValoresRequest
                    {
                        AliasCuentaValor = CuentaSeleccionada.Alias,
                        CuentaValor = CuentaSeleccionada.NumCuenta,
                    };

                    var response = await manager.SimularAltaCuentaValores(request);
                    // The local variable shadows the field, so this.response is needed to store
                    // the result.
                    this.response = response;

                    if (!response.Rejected)
                    {
                        AceptacionExpanded = true;
                        AceptacionEnabled = true;
                    }
                    else
                    {
                        await _navigationService.ShowAlertDialogAsync(
                            GetLocalizedText("ErrorDescripcion"),
                            GetLocalizedText("ErrorTitle"),
                            "Ok");
                    }
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Enabled once any account is selected; CuentaSeleccionada's setter refreshes this check.
        /// </summary>
        private bool CanExecuteSiguienteCuentaCargoCommand()
        {
            return CuentaSeleccionada != null;
        }

        public bool CuentaCargoEnabled
        {
            get => cuentaCargoEnabled;
            set
            {
                SetProperty(ref cuentaCargoEnabled, value);
            }
        }

        public IMvxAsyncCommand DescargarContratoCommand => descargarContratoCommand ??
            (descargarContratoCommand = new MvxAsyncCommand(ExecuteDescargarContratoCommand));

        /// <summary>
        /// Fetches the pre-contract PDF for the simulated operation and opens it. The file name is
        /// today's date as ddMMyyyy, an underscore, then the document's name.
        /// </summary>
        private async Task ExecuteDescargarContratoCommand()
        {
            try
            {
                IsBusy = true;

                var document = await Mvx.IoCProvider.Resolve<IAltaCuentaValoresManager>().ObtenerPreContratoAltaCuentaValores(response.Operacion);

                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(document.Documento, DateTime.Now.ToString("ddMMyyyy") + $"_{document.Nombre}", "Contrato");
                // Set only after OpenPdf returns. If the fetch or the open throws, the flag stays
                // false and the acceptance toggle stays disabled.
                ContratoDescargado = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand DescargarAnexoCommand => descargarAnexoCommand ??
            (descargarAnexoCommand = new MvxAsyncCommand(ExecuteDescargarAnexoCommand));

        /// <summary>
        /// Same flow as the contract download, but it fetches the annex for the same operation and
        /// sets AnexoDescargado on success.
        /// </summary>
        private async Task ExecuteDescargarAnexoCommand()
        {
            try
            {
                IsBusy = true;

                var document = await Mvx.IoCProvider.Resolve<IAltaCuentaValoresManager>().ObtenerPreAnexoAltaCuentaValores(response.Operacion);

                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(document.Documento, DateTime.Now.ToString("ddMMyyyy") + $"_{document.Nombre}", "Anexo al contrato");
                AnexoDescargado = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand SiguienteAceptacionCommand => _siguienteAceptacionCommand ??
            (_siguienteAceptacionCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteAceptacionCommand(),
                () => CanExecuteSiguienteAceptacionCommand()));

        /// <summary>
        /// Signs the prior documents for the simulated operation. On success it marks the step
        /// done, opens and enables the summary panel, sends the step 3 event and refreshes
        /// AltaCuentaCommand. On rejection it shows the backend's RejectedMessage with the shared
        /// title and button texts.
        /// </summary>
        private async Task ExecuteSiguienteAceptacionCommand()
        {
            try
            {
                try
                {
                    var manager = Mvx.IoCProvider.Resolve<IAltaCuentaValoresManager>();

                    IsBusy = true;

                    var resultadoFirma = await manager.FirmarDocumentosPrevioAltaCuentaValores(response.Operacion);

                    // Cleared before the alert so the dialog is not shown under the busy
                    // indicator. The finally block clears it again for the exception path.
                    IsBusy = false;
                    if (!resultadoFirma.Rejected)
                    {
                        IsAceptacionSiguiente = true;
                        ResumenExpanded = true;
                        ResumenEnabled = true;

                        RegistrarResumen();
                        AltaCuentaCommand.RaiseCanExecuteChanged();
                    }
                    else
                    {
                        await _navigationService.ShowAlertDialogAsync(
                            resultadoFirma.RejectedMessage,
                            GetLocalizedSharedText("ErrorTitle"),
                            GetLocalizedSharedText("Ok"));
                    }
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Requires both documents opened and the conditions accepted.
        /// </summary>
        private bool CanExecuteSiguienteAceptacionCommand()
        {
            return ContratoDescargado && AnexoDescargado && Aceptado;
        }

        public IMvxAsyncCommand AceptarCondicionesCommand => _aceptarCondicionesCommand ??
            (_aceptarCondicionesCommand = new MvxAsyncCommand(async () => await ExecuteAceptarCondicionesCommand(),
                () => CanExecuteAceptarCondicionesCommand()));

        /// <summary>
        /// Each run flips Aceptado, so a second tap withdraws acceptance. The Aceptado setter then
        /// refreshes SiguienteAceptacionCommand.
        /// </summary>
        private async Task ExecuteAceptarCondicionesCommand()
        {
            try
            {
                Aceptado = !Aceptado;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// The acceptance toggle becomes available only after both documents have been opened.
        /// </summary>
        private bool CanExecuteAceptarCondicionesCommand()
        {
            return ContratoDescargado && AnexoDescargado;
        }

        /// <summary>
        /// Refreshes AceptarCondicionesCommand, since its CanExecute reads this flag.
        /// </summary>
        public bool ContratoDescargado
        {
            get => contratoDescargado;
            set
            {
                SetProperty(ref contratoDescargado, value);
                AceptarCondicionesCommand.RaiseCanExecuteChanged();
            }
        }

        public bool AnexoDescargado
        {
            get => anexoDescargado;
            set
            {
                SetProperty(ref anexoDescargado, value);
                AceptarCondicionesCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Refreshes SiguienteAceptacionCommand. AltaCuentaCommand also reads this flag, but it is
        /// refreshed only from the CuentaSeleccionada setter, from account selection and from a
        /// successful prior signature.
        /// </summary>
        public bool Aceptado
        {
            get => aceptado;
            set
            {
                SetProperty(ref aceptado, value);
                SiguienteAceptacionCommand.RaiseCanExecuteChanged();
            }
        }

        public bool AceptacionEnabled
        {
            get => aceptacionEnabled;
            set
            {
                SetProperty(ref aceptacionEnabled, value);
            }
        }

        public bool IsAceptacionSiguiente
        {
            get => isAceptacionSiguiente;
            set
            {
                SetProperty(ref isAceptacionSiguiente, value);
            }
        }

        public bool ResumenEnabled
        {
            get => resumenEnabled;
            set
            {
                SetProperty(ref resumenEnabled, value);
            }
        }

        public IMvxAsyncCommand AltaCuentaCommand => _altaCuentaCommand ??
            (_altaCuentaCommand = new MvxAsyncCommand(async () => await ExecuteAltaCuentaCommand(),
                () => CanExecuteAltaCuentaCommand()));

        /// <summary>
        /// Packs the simulated operation id, the chosen account's alias and number, Ordenante, the
        /// holder's full name and the shared flat into the arguments. It then navigates to the
        /// signing view model, which continues the same analytics process.
        /// </summary>
        private async Task ExecuteAltaCuentaCommand()
        {
            try
            {
                var operationArgs = new AltaCuentaValoresFirmaViewModelArgs()
                {
                    IdOperacion = response.Operacion,
                    Data = new AltaCuentaItemViewModel()
                    {
                        Cuenta = cuentaSeleccionada.Alias,
                        NumCuenta = cuentaSeleccionada.NumCuenta,
                        Ordenante = Ordenante,
                        Titular = App.Usuario.NombreCompleto
                    },
                    Flat = flat
                };

                await _navigationService.Navigate<AltaCuentaValoresFirmaViewModel, AltaCuentaValoresFirmaViewModelArgs>(operationArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Checks only the selected account and the acceptance flag.
        /// </summary>
        private bool CanExecuteAltaCuentaCommand()
        {
            return CuentaSeleccionada != null && Aceptado;
        }

        #endregion

        #region Expanders

        /// <summary>
        /// Setting true collapses the other two panels. Setting false opens nothing else. The
        /// cascade cannot loop, because the setters it triggers receive false and so do not cascade
        /// further.
        /// </summary>
        public bool CuentasExpanded
        {
            get => cuentasExpanded;
            set
            {
                SetProperty(ref cuentasExpanded, value);

                if (value)
                {
                    AceptacionExpanded = ResumenExpanded = false;
                }
            }
        }

        public bool AceptacionExpanded
        {
            get => aceptacionExpanded;
            set
            {
                SetProperty(ref aceptacionExpanded, value);

                if (value)
                {
                    CuentasExpanded = ResumenExpanded = false;
                }
            }
        }

        public bool ResumenExpanded
        {
            get => resumenExpanded;
            set
            {
                SetProperty(ref resumenExpanded, value);

                if (value)
                {
                    CuentasExpanded = AceptacionExpanded = false;
                }
            }
        }

        #endregion

        #region Header resumen

        public string Ordenante
        {
            get => ordenante;
            set
            {
                SetProperty(ref ordenante, value);
            }
        }

        public string Domicilio
        {
            get => domicilio;
            set
            {
                SetProperty(ref domicilio, value);
            }
        }

        #endregion

        #region Analytics

        /// <summary>
        /// Returns null; this screen's analytics go out through the Registrar methods and
        /// TrackState.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Step 1 event with status "iniciado", sent once from Initialize with event 1 and the
        /// flat's transaction id.
        /// </summary>
        private void RegistrarInicio()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("valores", "alta cuenta", "1 seleccion cuenta")
                .WithProcessStep("1")
                .WithProductType("valores")
                .WithProductCode(flat.ProductCode)
                .WithProcessType("contratacion")
                .WithProcessName("alta cuenta valores")
                .WithProcessStatus("iniciado")
                .WithProcessOrigin(flat.ProcessOrigin)
                .WithTransactionID(flat.TransactionId)
                .WithEvent(1, flat.TransactionId)
                .Build());
        }

        /// <summary>
        /// Step 2 event with status "en curso". It is sent on every account selection, so it can
        /// repeat within one visit.
        /// </summary>
        private void RegistrarAceptacionCondiciones()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("valores", "alta valores", "2 condiciones")
                .WithProcessStep("2")
                .WithProductType("valores")
                .WithProductCode(flat.ProductCode)
                .WithProcessType("contratacion")
                .WithProcessName("alta cuenta valores")
                .WithProcessStatus("en curso")
                .WithProcessOrigin(flat.ProcessOrigin)
                .WithTransactionID(flat.TransactionId)
                .WithEvent(2, flat.TransactionId)
                .Build());
        }

        /// <summary>
        /// Step 3 event, sent only after the prior signature is accepted.
        /// </summary>
        private void RegistrarResumen()
        {
            TrackState(new DataLayerBuilder()
               .WithSubsections("valores", "alta cuenta", "3 resumen")
               .WithProcessStep("3")
               .WithProductType("valores")
               .WithProductCode(flat.ProductCode)
               .WithProcessType("contratacion")
               .WithProcessName("alta cuenta valores")
               .WithProcessStatus("en curso")
               .WithProcessOrigin(flat.ProcessOrigin)
               .WithTransactionID(flat.TransactionId)
               .WithEvent(3, flat.TransactionId)
               .Build());
        }
        #endregion
    }
}
