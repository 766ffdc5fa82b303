/*
 * Drives a multi-section MvvmCross form whose whole state lives in bindable properties of one view
 * model. Some setters clear the later steps, and many call RaiseCanExecuteChanged on the commands
 * that depend on them. Initialize loads concepts, accounts and cards in parallel, then may
 * preselect the origin, destination and amount from its input arguments. Each section's Siguiente
 * command opens the next section, and the sections close one another like an accordion. Several
 * can-execute checks also write state, such as ImporteVM, ImporteError and the repetition counter,
 * so evaluating them is part of the flow that ends in GuardarCambiosCommand.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using TipoPeriodicidad = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.TipoPeriodicidad;
using TipoTarjeta = TorteZa.Core.Models.TipoTarjeta;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard screen that creates a periodic transfer. Its steps are origin, destination (with a
    /// payee check for third-party address-book accounts), amount and concept, first date, and
    /// periodicity with duration. It finishes with the documentation and anti-money-laundering
    /// checks before opening the confirmation step.
    /// </summary>
    public class TransferenciasPeriodicasCrearViewModel : BaseReturnableWizardViewModel<TransferenciasPeriodicasCrearViewModelArgs>
    {
        /// <summary>
        /// Resolved once in the constructor. It is handed to the Extensions.ValidarImporte helper
        /// together with the amount text whenever the amount is checked.
        /// </summary>
        private readonly ILocalizationService _localizationService;
        /// <summary>
        /// This screen is a wizard checkpoint that cannot be returned to.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        private IEnumerable<TransferenciaPeriodicaCuentaListItemViewModel> _todascuentasdestino;
        /// <summary>
        /// Full concept list keyed by concept Id, including the optional "0" placeholder. Right
        /// after loading it has the same content as Conceptos, and it is put back whenever a
        /// destination does not narrow the list.
        /// </summary>
        private IDictionary<string, string> _todosConceptos;
        /// <summary>
        /// Raw concept DTOs from the service. ExecuteGuardarCambiosCommand searches them with First
        /// by the selected key, so every selectable key other than "0" must appear here.
        /// </summary>
        private IEnumerable<ConceptoAhorroDto> _todosConceptosOriginales;
        /// <summary>
        /// Every TipoPeriodicidad member, keyed by its integer value and named by ToString. These
        /// names become the display values of Periodicidades and are parsed back with Enum.Parse on
        /// selection, so the display text must stay the enum name.
        /// </summary>
        private IDictionary<int, string> _periodicidades;
        /// <summary>
        /// Payee-check result. It is reset and filled only in the branch of
        /// ExecuteSiguienteDestinoCommand that needs the check, and the verification screen may
        /// replace it. It is then sent to the confirmation screen by ExecuteGuardarCambiosCommand.
        /// </summary>
        private ValidarVopResponse _resultVoP;

        /// <summary>
        /// Only the localization service is resolved up front. The managers each step needs are
        /// resolved from the IoC container when that step runs.
        /// </summary>
        public TransferenciasPeriodicasCrearViewModel()
        {
            _localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
        }

        /// <summary>
        /// Prepares the form in a fixed order: texts and static lists first, then the remote data,
        /// then an early exit when there is no origin account, and finally one of three
        /// preselection paths. IsBusy stays true throughout, and any exception goes to the error
        /// handler with its extra flag set.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The counter starts by formatting zero into the localized template, which matches
                // the empty ConceptoUsuario.
                ContadorConcepto = string.Format(GetLocalizedText("ConceptoContador"), 0);
                CuentasOrigenExpanded = true;
                TabCuentasSeleccionada = true;
                // The periodicity and duration lists need no remote data, so they are ready before
                // LoadData runs.
                GenerarListadoPeriodicidad();
                GenerarListadoTipoDuracion();
                InfoFechaInicial = GetLocalizedText("InfoFechaInicial");
                InfoComision = GetLocalizedText("InfoComision");
                // Indefinida is the starting duration. When neither the count input nor the
                // end-date input is shown, CanExecuteSiguientePeriodicidadDuracionCommand accepts
                // this value, so the periodicity step can finish without a duration being picked.
                Duracion = TipoDuracion.Indefinida;
                // Fills Conceptos, CuentasOrigen and, when there are credit cards,
                // TarjetasDestino. A failure here skips every preselection below.
                await LoadData();
                // With no current accounts there is nothing to transfer from, so the screen closes
                // after the alert.
                if (CuentasOrigen == null || !CuentasOrigen.Any())
                {
                    await _navigationService.ShowAlertDialogAsync(
                        "No dispone de cuentas para realizar esta operación", "", "Ok");
                    await _navigationService.Close(this);
                    // The finally block still runs after this return, so IsBusy is cleared even
                    // though the screen is closing.
                    return;
                }

                // Without an input parameter both flags are false, and only the single-account
                // shortcut below can apply.
                ConvertirTransferenciaAPeriodica = InputParameter?.ConvertirTransferenciaAPeriodica ?? false;
                IsDestinoAgendaTarjetas = InputParameter?.IsDestinoAgendaTarjetas ?? false;
                // Holds the card handed over from the card address book, or null.
                var _tmpTarjetaAgenda = InputParameter?.NuevaAgendaTarjeta != null
                    ? InputParameter?.NuevaAgendaTarjeta
                    : null;

                if (ConvertirTransferenciaAPeriodica)
                {
                    // In conversion mode the origin is matched by trimmed IBAN. If nothing
                    // matches, the origin is null and the destination step fails inside
                    // SiguienteCuentaOrigenCommand.
                    CuentaOrigenSeleccionada =
                        CuentasOrigen.Where(c => c.Iban.Trim() == InputParameter.CuentaOrigen).FirstOrDefault();
                    // Runs the origin step. It opens the destination section and rebuilds
                    // CuentasDestino without the matched origin.
                    await SiguienteCuentaOrigenCommand.ExecuteAsync();
                    // The origin and destination steps are locked so the converted transfer keeps
                    // its accounts.
                    OrigenEnabled = false;

                    // The destination is assigned only after SiguienteCuentaOrigenCommand, because
                    // setting the origin clears it.
                    CuentaDestinoSeleccionada = InputParameter.CuentaDestino;
                    // The input destination sits in CuentaDestinoSeleccionada and no address-book
                    // flag is set, so ExecuteSiguienteDestinoCommand resolves it as an own
                    // account. No payee check runs on this path, and the amount step opens
                    // directly.
                    await SiguienteDestinoCommand.ExecuteAsync();
                    // The section is locked after the step has run, so the destination keeps its
                    // resolved product but can no longer be changed.
                    DestinoEnabled = false;

                    // The amount is also assigned last for the same reason. ImporteVM is copied
                    // directly rather than re-parsed from text.
                    Importe = InputParameter.Importe.Amount.ToString();
                    ImporteVM = InputParameter.Importe;
                    // Assigning the concept also refreshes the character counter and the
                    // can-execute state of SiguienteCommand and GuardarCambiosCommand.
                    ConceptoUsuario = InputParameter.Concepto;
                }
                else if (IsDestinoAgendaTarjetas && _tmpTarjetaAgenda != null)
                {
                    // The card-book path matches the origin account the same way, then preselects
                    // the card passed in.
                    CuentaOrigenSeleccionada =
                        CuentasOrigen.Where(c => c.Iban.Trim() == InputParameter.CuentaOrigen).FirstOrDefault();
                    await SiguienteCuentaOrigenCommand.ExecuteAsync();

                    // Showing the card-book row also re-evaluates SeleccionarTarjetaAgendaCommand,
                    // whose can-execute check reads only this flag.
                    AgendaTarjetaVisible = true;
                    NombreTarjetaAgenda = _tmpTarjetaAgenda.Nombre;
                    AliasTarjetaAgenda = _tmpTarjetaAgenda.Alias;
                    NumeroTarjetaAgenda = _tmpTarjetaAgenda.NumeroTarjeta;
                    // This flag makes ExecuteSiguienteDestinoCommand resolve the destination to
                    // TarjetaAgendaSeleccionada, and together with that item it enables the
                    // destination button.
                    SeleccionadaTarjetaAgenda = true;

                    // Own cards are deselected so that only the card-book card shows as chosen.
                    if (TarjetasDestino != null && TarjetasDestino.Any())
                    {
                        foreach (var ct in TarjetasDestino)
                            ct.IsSelected = false;
                    }

                    // Built the same way as in ExecuteAbrirAgendaTarjetasCommand, with the card
                    // number as NumCuenta and the holder name as Alias.
                    TarjetaAgendaSeleccionada = new CuentaItemViewModel
                    {
                        NumCuenta = NumeroTarjetaAgenda,
                        Alias = NombreTarjetaAgenda,
                        Tipo = TipoProducto.TARJETA,
                        EsPropia = true
                    };
                    // Selecting the card tab clears TabCuentasSeleccionada through its setter.
                    TabTarjetasSeleccionada = true;
                }
                else if (CuentasOrigen.Count() == 1)
                {
                    // The Execute methods are called directly, so the can-execute checks are
                    // skipped. With exactly one account, the origin is picked and the destination
                    // section opens without user input.
                    await ExecuteSeleccionarCuentaOrigenCommand(CuentasOrigen.First());
                    await ExecuteSiguienteCuentaOrigenCommand();
                }

                // Refreshes the periodicity button against the defaults set above, such as
                // Duracion being Indefinida.
                SiguientePeriodicidadDuracionCommand.RaiseCanExecuteChanged();
            }
            catch (Exception e)
            {
                // The second argument is passed only here, for failures during initial loading.
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Starts all three requests before awaiting any of them, then turns the results into the
        /// bindable lists and the fields that keep the full concept data.
        /// </summary>
        private async Task LoadData()
        {
            var transferenciasPeriodicasManager = Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>();
            var _conceptosTask = transferenciasPeriodicasManager.ObtenerListadoConceptos();

            var cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            var _cuentasTask = cuentasManager.GetMisCuentas();

            var t_tarjetasManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();
            var _tarjetasTask = t_tarjetasManager.GetMisTarjetas();

            // The three loads run in parallel. A failure in any of them surfaces at WhenAll and
            // ends Initialize in the catch.
            await Task.WhenAll(_conceptosTask, _cuentasTask, _tarjetasTask);

            // These awaits only unwrap results, because WhenAll has already completed every task.
            var _conceptos = await _conceptosTask;
            var _cuentas = await _cuentasTask;
            var _tarjetas = await _tarjetasTask;
            // The raw concept DTOs are kept because the confirmation step needs the original
            // object for the selected key.
            _todosConceptosOriginales = _conceptos?.ConceptosAhorro;
            // Conceptos gets the concepts with the platform placeholder on top. This is the list
            // bound to the concept selector until a destination narrows it.
            Conceptos = GenerarListadoConValorPorDefecto(_conceptos?.ConceptosAhorro);
            // This copy is the full list that CargarListadoConceptosTipoCuentaDestino restores
            // after the concepts were narrowed to one.
            _todosConceptos = Conceptos.ToDictionary(x => x.Key, x => x.Value);
            // Calling ToList on a null accounts result throws, which ends Initialize in its catch
            // before the no-account check is reached.
            CuentasOrigen = cuentasManager.MappingCuentasCorrientesSinMeta(_cuentas.ToList());

            if (_tarjetas != null && _tarjetas.Any())
            {
                // Only credit cards become destinations. MappingTarjetasDestino returns null
                // rather than an empty list, and callers check for null.
                TarjetasDestino = await MappingTarjetasDestino(_tarjetas.ToList());
            }
        }

        /// <summary>
        /// Builds the concept dictionary keyed by Id, with Descripcion as the text. A null data
        /// argument makes the foreach throw.
        /// </summary>
        private Dictionary<string, string> GenerarListadoConValorPorDefecto(
            IEnumerable<ConceptoAhorroDto> data)
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            // Only non-iOS platforms get a "0" placeholder at the top of the concept list.
            if (!App.IsiOS())
            {
                list.Add("0", GetLocalizedSharedText("SeleccionaPorDefecto"));
            }

            // A duplicate concept Id makes Add throw, as does an Id equal to the "0" placeholder
            // key.
            foreach (var dato in data)
            {
                list.Add(dato.Id, dato.Descripcion);
            }

            return list;
        }

        /// <summary>
        /// Builds the periodicity choices as integer value to enum name, with an Android-only hint
        /// entry keyed -1 placed first.
        /// </summary>
        private void GenerarListadoPeriodicidad()
        {
            Dictionary<int, string> list = new Dictionary<int, string>();
            // Only Android gets the -1 hint entry at the top.
            if (App.IsAndroid())
            {
                list.Add(-1, GetLocalizedText("PeriodicidadHint"));
            }

            // ToDictionary throws if two enum members share the same integer value.
            _periodicidades = Enum.GetValues(typeof(TipoPeriodicidad)).Cast<TipoPeriodicidad>()
                .ToDictionary(t => (int)t, t => t.ToString());
            foreach (var periodicidad in _periodicidades)
            {
                // The periodicity with value 6 is left out of the choices offered.
                if (periodicidad.Key != 6)
                {
                    list.Add(periodicidad.Key, periodicidad.Value);
                }
            }

            Periodicidades = list;
        }

        /// <summary>
        /// The duration choices use fixed keys 0, 1 and 2 with literal Spanish labels, plus the
        /// Android-only -1 hint.
        /// </summary>
        private void GenerarListadoTipoDuracion()
        {
            Dictionary<int, string> list = new Dictionary<int, string>();
            if (App.IsAndroid())
            {
                list.Add(-1, GetLocalizedText("DuracionHint"));
            }

            // These keys are mapped to TipoDuracion values in ExecuteSeleccionarDuracionCommand.
            list.Add(0, "Indefinido");
            list.Add(1, "Número de pagos");
            list.Add(2, "Fecha");
            Duraciones = list;
        }

        /// <summary>
        /// Narrows or restores Conceptos from the destination's account number. For example, a
        /// NumCuenta whose characters at index 4 to 7 read 2085 and at index 14 to 15 read 07
        /// leaves only the concept keyed "13". Any other number gets the full list back.
        /// </summary>
        private void CargarListadoConceptosTipoCuentaDestino(CuentaItemViewModel cuentaSeleccionada)
        {
            // NumCuenta must be at least 16 characters long for these substrings. A shorter value
            // throws.
            if (cuentaSeleccionada?.NumCuenta.Substring(4, 4) == "2085")
            {
                if (cuentaSeleccionada?.NumCuenta.Substring(14, 2) == "09" ||
                    cuentaSeleccionada?.NumCuenta.Substring(14, 2) == "07")
                {
                    // The restricted list requires concept key "13" to be present. If it is
                    // missing, the default pair has a null key and the dictionary constructor
                    // throws.
                    var conceptoCuentaComercial = Conceptos.FirstOrDefault(x => x.Key == "13");
                    Conceptos = new Dictionary<string, string>() { { conceptoCuentaComercial.Key, conceptoCuentaComercial.Value } };
                    // The only concept is selected at once, so the user has no choice to make.
                    SeleccionarConceptoCommand.Execute(Conceptos.First());
                    return;
                }
            }

            // Every other destination restores the full list kept at load time.
            Conceptos = _todosConceptos;
        }

        /// <summary>
        /// Turns the user's cards into destination items. Only credit cards are kept, and for each
        /// one the card image is fetched. Other cards are skipped without any request.
        /// </summary>
        private async Task<List<CuentaItemViewModel>> MappingTarjetasDestino(List<TarjetaManagerModel> tarjetas)
        {
            List<CuentaItemViewModel> resultList = new List<CuentaItemViewModel>();

            var _tarjetasManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();

            foreach (TarjetaManagerModel item in tarjetas)
            {
                // Credito
                if (item.Tipo == TipoTarjeta.CREDITO)
                {
                    // One request is made per credit card, one after another, to fetch its card
                    // image.
                    GetInformacionImpresionTarjetaResponse tarjetaResponse =
                        await _tarjetasManager.GetPlasticoTarjeta(item.Numero);
                    // Saldo must have a value, because its Value is read for the balance. The
                    // Plastico image comes from the response just fetched.
                    CuentaItemViewModel tvm = new CuentaItemViewModel
                    {
                        NumCuenta = item.Numero,
                        Alias = item.Alias,
                        SaldoCapital = new AmountViewModel(item.Saldo.Value, item.Moneda),
                        Tipo = TipoProducto.TARJETA,
                        Plastico = tarjetaResponse.Plastico.Imagen,
                        EsPropia = true,
                    };
                    resultList.Add(tvm);
                }
            }

            // An empty result is returned as null, and callers test for null before enumerating.
            if (resultList.Count == 0)
                resultList = null;

            return resultList;
        }

        #region -- CUENTAS ORIGEN -- 

        #region -- Propiedades _cuentasOrigen --

        /// <summary>
        /// Current accounts offered as origin. The destination lists are built from these same
        /// items, with the chosen origin filtered out.
        /// </summary>
        private IList<CuentaItemViewModel> _cuentasOrigen;

        public IList<CuentaItemViewModel> CuentasOrigen
        {
            get => _cuentasOrigen;
            set => SetProperty(ref _cuentasOrigen, value);
        }

        #endregion

        #region -- Propiedades OrigenEnabled--

        /// <summary>
        /// Starts enabled. Only the conversion path in Initialize locks the origin section.
        /// </summary>
        private bool _origenEnabled = true;

        public bool OrigenEnabled
        {
            get => _origenEnabled;
            set => SetProperty(ref _origenEnabled, value);
        }

        #endregion

        #region -- Propiedades _cuentaOrigenSeleccionada --

        private CuentaItemViewModel _cuentaOrigenSeleccionada;

        /// <summary>
        /// The resets below run on every assignment, even when the same account is assigned again,
        /// because the SetProperty result is not checked.
        /// </summary>
        public CuentaItemViewModel CuentaOrigenSeleccionada
        {
            get => _cuentaOrigenSeleccionada;
            set
            {
                SetProperty(ref _cuentaOrigenSeleccionada, value);
                // Changing the origin clears every later step: destination, amount, concept, dates
                // and periodicity. Anything assigned before the origin is overwritten, which is
                // why Initialize sets the origin first.
                DestinoEnabled = false;
                SeleccionadaTarjetaAgenda = false;
                SeleccionadaCuentaAgenda = false;
                ProductoDestino = null;
                CuentaDestinoSeleccionada = null;
                TarjetaDestinoSeleccionada = null;
                ImporteEnabled = false;
                Importe = null;
                ImporteVM = null;
                ImporteError = string.Empty;
                FechaPrimeraTransferenciaEnabled = false;
                ConceptoSeleccionadoStr = string.Empty;
                ConceptoUsuario = string.Empty;
                FechaInicio = string.Empty;
                FechaPrimeraTransferencia = null;
                PeriodicidadEnabled = false;
                PeriodicidadDuracion = string.Empty;
                FechaFin = null;
                FechaFinStr = string.Empty;
                FechaFinVisible = false;
                NumeroRepeticiones = string.Empty;
                NumeroVecesVisible = false;
            }
        }

        #endregion

        #region -- Command SeleccionarCuentaOrigenCommand --

        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaOrigenCommand;

        /// <summary>
        /// Each command is created on first access and cached in its field, so every later
        /// RaiseCanExecuteChanged reaches the instance the view is bound to.
        /// </summary>
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaOrigenCommand =>
            _seleccionarCuentaOrigenCommand ?? (_seleccionarCuentaOrigenCommand =
                new MvxAsyncCommand<CuentaItemViewModel>(
                    async (cuenta) =>
                    {
                        await ExecuteSeleccionarCuentaOrigenCommand(cuenta);
                    },
                    (cuenta) => CanExecuteSeleccionarCuentaOrigenCommand(cuenta)
                ));

        private async Task ExecuteSeleccionarCuentaOrigenCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                // Reference comparison. Re-selecting the same item does nothing and does not reset
                // the later steps.
                if (CuentaOrigenSeleccionada != cuenta)
                {
                    // IsBusy is raised only when the selection actually changes.
                    IsBusy = true;
                    foreach (var c in CuentasOrigen)
                    {
                        // Items are matched by IBAN, so the highlight follows the IBAN rather than
                        // the object instance.
                        if (c.Iban == cuenta.Iban)
                            c.IsSelected = true;
                        else
                            c.IsSelected = false;
                    }

                    // The item is marked explicitly even if its IBAN had no match in the loop.
                    cuenta.IsSelected = true;
                    CuentaOrigenSeleccionada = cuenta;
                    // The next button and the final save both depend on the origin, so both
                    // re-evaluate.
                    SiguienteCuentaOrigenCommand.RaiseCanExecuteChanged();
                    GuardarCambiosCommand.RaiseCanExecuteChanged();
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteSeleccionarCuentaOrigenCommand(CuentaItemViewModel cuenta)
        {
            return cuenta != null;
        }

        #endregion

        #region -- Command SiguienteCuentaOrigenCommand --

        private IMvxAsyncCommand _siguienteCuentaOrigenCommand;

        public IMvxAsyncCommand SiguienteCuentaOrigenCommand =>
            _siguienteCuentaOrigenCommand ?? (_siguienteCuentaOrigenCommand =
                new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteSiguienteCuentaOrigenCommand();
                    },
                    () => CanExecuteSiguienteCuentaOrigenCommand()
                ));

        /// <summary>
        /// Opens the destination section, fills CuentasDestino with every origin account except the
        /// selected one, and records step 1 for analytics. A null origin makes the Iban read throw,
        /// and the catch reports it.
        /// </summary>
        private async Task ExecuteSiguienteCuentaOrigenCommand()
        {
            try
            {
                IsBusy = true;
                // Setting DestinoExpanded collapses the origin section. The CuentasOrigenExpanded
                // change handler then clears CuentaDestinoSeleccionada and rebuilds
                // CuentasDestino, and the next statement builds the list again.
                DestinoExpanded = true;
                DestinoEnabled = true;
                // The chosen origin is excluded from the own-account destinations.
                CuentasDestino =
                    CuentasOrigen.Where(t => t.Iban != CuentaOrigenSeleccionada.Iban).ToList();
                RegistrarSeleccionDeOrigen();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteSiguienteCuentaOrigenCommand()
        {
            return CuentaOrigenSeleccionada != null;
        }

        #endregion

        #region -- Propiedades _cuentasOrigenExpanded --

        /// <summary>
        /// The setter calls OnCuentaExpandedChanged on every assignment, even when the value does
        /// not change.
        /// </summary>
        private bool _cuentasOrigenExpanded;

        public bool CuentasOrigenExpanded
        {
            get => _cuentasOrigenExpanded;
            set
            {
                SetProperty(ref _cuentasOrigenExpanded, value);
                OnCuentaExpandedChanged();
            }
        }

        #endregion

        #region -- CuentasExpandedChanged Methods --

        /// <summary>
        /// Keeps the origin highlight and the destination list in step whenever the origin section
        /// opens or closes.
        /// </summary>
        private void OnCuentaExpandedChanged()
        {
            // Opening the origin section collapses the others, as the accordion sections do.
            if (CuentasOrigenExpanded)
            {
                if (CuentaOrigenSeleccionada != null)
                {
                    foreach (var c in CuentasOrigen)
                    {
                        // Each highlight is recomputed from the IBAN, because selecting a
                        // destination changes IsSelected on items that are shared with
                        // CuentasDestino.
                        c.IsSelected = c.Iban == CuentaOrigenSeleccionada.Iban;
                    }
                }

                // These assignments only close sections. They do not clear any step's values.
                DestinoExpanded = false;
                ImporteExpanded = false;
                FechaPrimeraTransferenciaExpanded = false;
                PeriodicidadExpanded = false;
            }
            else
            {
                // Collapsing it drops the own-account destination and rebuilds the list without
                // the current origin.
                if (CuentaOrigenSeleccionada != null)
                {
                    // Clearing the own-account destination refreshes SiguienteDestinoCommand
                    // through that property's setter.
                    CuentaDestinoSeleccionada = null;
                    CuentasDestino = CuentasOrigen.Where(t => t.Iban != CuentaOrigenSeleccionada.Iban).ToList();
                }
            }
        }

        #endregion

        #region -- Propiedades _tabCuentasSeleccionada --

        private bool _tabCuentasSeleccionada;

        public bool TabCuentasSeleccionada
        {
            get => _tabCuentasSeleccionada;
            set
            {
                SetProperty(ref _tabCuentasSeleccionada, value);
                // The account and card tabs are mutually exclusive. Each setter clears the other.
                if (value)
                    TabTarjetasSeleccionada = false;
            }
        }

        #endregion

        #region -- Command SeleccionarTabCuentasCommand --

        private IMvxAsyncCommand _seleccionarTabCuentasCommand;

        public IMvxAsyncCommand SeleccionarTabCuentasCommand =>
            _seleccionarTabCuentasCommand ?? (_seleccionarTabCuentasCommand =
                new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteSeleccionarTabCuentasCommand();
                    },
                    () => CanExecuteSeleccionarTabCuentasCommand()
                ));

        /// <summary>
        /// Switches the destination area to the accounts tab. It clears card destinations, the
        /// card-book row, and the amount and concept text. It does not reset
        /// CuentaDestinoSeleccionada or the address-book account flag.
        /// </summary>
        private async Task ExecuteSeleccionarTabCuentasCommand()
        {
            try
            {
                TabCuentasSeleccionada = true;

                if (TarjetasDestino != null && TarjetasDestino.Any())
                {
                    foreach (var ct in TarjetasDestino)
                        ct.IsSelected = false;
                }

                // Returning to the accounts tab shows the address-book account again if one was
                // chosen earlier.
                if (CuentaAgenda != null)
                    CuentaAgendaVisible = true;

                // Clearing ProductoDestino also sets DestinoSeleccionado to false.
                ProductoDestino = null;
                TarjetaDestinoSeleccionada = null;
                TarjetaAgendaSeleccionada = null;
                AgendaTarjetaVisible = false;
                NombreTarjetaAgenda = string.Empty;
                NumeroTarjetaAgenda = string.Empty;
                AliasTarjetaAgenda = string.Empty;
                ImporteEnabled = false;
                // The empty amount clears ImporteVM through the Importe setter.
                Importe = string.Empty;
                ConceptoSeleccionadoStr = string.Empty;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSeleccionarTabCuentasCommand()
        {
            return true;
        }

        #endregion

        #endregion

        #region -- CUENTAS DESTINO --

        #region -- Propiedades _cuentasDestino --

        /// <summary>
        /// Own accounts offered as destinations. The items are the same objects as in
        /// CuentasOrigen, so IsSelected changes made here also show in that list.
        /// </summary>
        private List<CuentaItemViewModel> _cuentasDestino;

        public List<CuentaItemViewModel> CuentasDestino
        {
            get => _cuentasDestino;
            set => SetProperty(ref _cuentasDestino, value);
        }

        #endregion

        #region -- Propiedades _cuentaDestinoSeleccionada --

        private CuentaItemViewModel _cuentaDestinoSeleccionada;

        public CuentaItemViewModel CuentaDestinoSeleccionada
        {
            get => _cuentaDestinoSeleccionada;
            set
            {
                SetProperty(ref _cuentaDestinoSeleccionada, value);
                // An own account and an own card are never both selected. Each setter clears the
                // other.
                if (value is not null)
                    TarjetaDestinoSeleccionada = null;
                SiguienteDestinoCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region -- Command SeleccionarCuentaDestinoCommand --

        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaDestinoCommand;

        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaDestinoCommand =>
            _seleccionarCuentaDestinoCommand ?? (_seleccionarCuentaDestinoCommand =
                new MvxAsyncCommand<CuentaItemViewModel>(
                    async (cuenta) =>
                    {
                        await ExecuteSeleccionarCuentaDestinoCommand(cuenta);
                    },
                    (cuenta) => CanExecuteSeleccionarCuentaDestinoCommand(cuenta)
                ));

        /// <summary>
        /// Selecting an own account drops both address-book selections, locks the amount step and
        /// clears the amount and concept text, then assigns the destination.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaDestinoCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                // Reference check. Tapping the already selected account keeps the current amount
                // and concept.
                if (CuentaDestinoSeleccionada != cuenta)
                {
                    // Highlights are matched by IBAN over CuentasDestino, which must already be
                    // filled by ExecuteSiguienteCuentaOrigenCommand.
                    foreach (var c in CuentasDestino)
                        c.IsSelected = c.Iban == cuenta.Iban;
                    cuenta.IsSelected = true;
                    ProductoDestino = null;
                    SeleccionadaTarjetaAgenda = false;
                    TarjetaAgendaSeleccionada = null;

                    SeleccionadaCuentaAgenda = false;

                    ImporteEnabled = false;
                    Importe = string.Empty;
                    ConceptoSeleccionadoStr = String.Empty;
                    // The destination is set last, so the can-execute refresh in its setter sees
                    // the cleared address-book flags.
                    CuentaDestinoSeleccionada = cuenta;
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSeleccionarCuentaDestinoCommand(CuentaItemViewModel cuenta)
        {
            return cuenta != null;
        }

        #endregion

        #region -- Command NuevaCuentaCommand --

        private IMvxAsyncCommand _nuevaCuentaCommand;

        public IMvxAsyncCommand NuevaCuentaCommand =>
            _nuevaCuentaCommand ?? (_nuevaCuentaCommand =
                new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteNuevaCuentaCommand();
                    },
                    () => CanExecuteNuevaCuentaCommand()
                ));

        /// <summary>
        /// Opens the new-payee form and, if it returns an account, makes that account the
        /// address-book destination. When AgregarAgenda is set, the signing screen is awaited
        /// first, but its outcome is not read.
        /// </summary>
        private async Task ExecuteNuevaCuentaCommand()
        {
            try
            {
                IsBusy = true;
                CuentaItemViewModel tmpCuentaAgenda = await _navigationService
                    .Navigate<TransferenciasPeriodicasCrearNuevoDestinatarioViewModel, CuentaItemViewModel>();
                // A null result leaves the current destination untouched.
                if (tmpCuentaAgenda != null)
                {
                    // When the user asked to save the new payee, the signing screen runs before
                    // the payee is used as the destination.
                    if (tmpCuentaAgenda.AgregarAgenda)
                    {
                        AgendaCuentasNuevaEntradaFirmarViewModelArgs agendaCuentasNuevaEntradaFirmarViewModelArgs =
                            new AgendaCuentasNuevaEntradaFirmarViewModelArgs
                            {
                                NombreBeneficiario = tmpCuentaAgenda.NombreBeneficiario,
                                Alias = tmpCuentaAgenda.Alias,
                                PaisSeleccionado = new KeyValuePair<string, string>("0",
                                    tmpCuentaAgenda.PaisDestinatario),
                                NumeroCuenta = tmpCuentaAgenda.NumCuenta,
                                IBAN = tmpCuentaAgenda.Iban,
                                EsIban = !string.IsNullOrEmpty(tmpCuentaAgenda.Iban),
                                EsIbanSepa = tmpCuentaAgenda.EsIbanSepa,
                                BIC = tmpCuentaAgenda.BIC,
                                EsCuentaConfianza = tmpCuentaAgenda.EsCuentaConfianza,
                                DesdePeriodicas = true
                            };
                        await _navigationService.Navigate<AgendaCuentasNuevaEntradaFirmarViewModel,
                            AgendaCuentasNuevaEntradaFirmarViewModelArgs>(
                            agendaCuentasNuevaEntradaFirmarViewModelArgs);
                    }

                    CuentaAgenda = tmpCuentaAgenda;
                    CuentaAgendaVisible = true;
                    // A missing alias falls back to the beneficiary name, so the destination
                    // always shows a label.
                    CuentaAgenda.Alias = string.IsNullOrEmpty(CuentaAgenda.Alias)
                        ? CuentaAgenda.NombreBeneficiario
                        : CuentaAgenda.Alias;
                    // The backing field holds the same object as CuentaAgenda, so the alias read
                    // here is the fallback value set just above.
                    NombreCuentaAgenda = _cuentaAgenda.NombreBeneficiario;
                    AliasCuentaAgenda = _cuentaAgenda.Alias;
                    NumeroCuentaAgenda = _cuentaAgenda.Iban;

                    // CuentasDestino is assumed to be filled here, that is, the origin step has
                    // already run.
                    if (CuentasDestino.Any())
                    {
                        foreach (var cd in CuentasDestino)
                            cd.IsSelected = false;
                    }

                    CuentaAgenda.IsSelected = true;
                    // The flag is set before the own-account and card selections are cleared, so
                    // the can-execute refreshes those clears trigger already see the address-book
                    // choice.
                    SeleccionadaCuentaAgenda = true;
                    CuentaDestinoSeleccionada = null;
                    TarjetaDestinoSeleccionada = null;
                    ProductoDestino = null;
                    // Closing the amount section on its own does not open any other section.
                    ImporteExpanded = false;
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteNuevaCuentaCommand()
        {
            return true;
        }

        #endregion

        #region -- Command AbrirAgendaCuentasCommand --

        private IMvxAsyncCommand _abrirAgendaCuentasCommand;

        public IMvxAsyncCommand AbrirAgendaCuentasCommand =>
            _abrirAgendaCuentasCommand ?? (_abrirAgendaCuentasCommand =
                new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteAbrirAgendaCuentasCommand();
                    },
                    () => CanExecuteAbrirAgendaCuentasCommand()
                ));

        /// <summary>
        /// Opens the payee address book and, if an entry comes back, makes it the address-book
        /// destination as ExecuteNuevaCuentaCommand does, but without the alias fallback or the
        /// signing screen.
        /// </summary>
        private async Task ExecuteAbrirAgendaCuentasCommand()
        {
            try
            {
                TransferenciasAgendaViewModelArgs vma = new TransferenciasAgendaViewModelArgs();
                // The current address-book entry is passed in so the list can show it as selected.
                vma.DestinoSeleccionado = CuentaAgenda;
                CuentaItemViewModel resul =
                    await _navigationService
                        .Navigate<TransferenciasAgendaViewModel, TransferenciasAgendaViewModelArgs, CuentaItemViewModel>(vma);
                if (resul != null)
                {
                    CuentaAgenda = resul;
                    CuentaAgendaVisible = true;
                    NombreCuentaAgenda = _cuentaAgenda.NombreBeneficiario;
                    AliasCuentaAgenda = _cuentaAgenda.Alias;
                    NumeroCuentaAgenda = _cuentaAgenda.Iban;

                    // CuentasDestino is read without a null check, so the origin step must already
                    // have filled it.
                    if (CuentasDestino.Any())
                    {
                        foreach (var cd in CuentasDestino)
                            cd.IsSelected = false;
                    }

                    CuentaAgenda.IsSelected = true;
                    SeleccionadaCuentaAgenda = true;
                    CuentaDestinoSeleccionada = null;
                    TarjetaDestinoSeleccionada = null;
                    ProductoDestino = null;
                    ImporteExpanded = false;
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteAbrirAgendaCuentasCommand()
        {
            return true;
        }

        #endregion

        #region -- Propiedades _cuentaAgenda --

        private CuentaItemViewModel _cuentaAgenda;

        public CuentaItemViewModel CuentaAgenda
        {
            get => _cuentaAgenda;
            set
            {
                SetProperty(ref _cuentaAgenda, value);
                // Clearing the address-book account also hides its row.
                if (value == null)
                    CuentaAgendaVisible = false;
                // Both the destination button and the final save depend on the address-book
                // account.
                SiguienteDestinoCommand.RaiseCanExecuteChanged();
                GuardarCambiosCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region -- Propiedades _cuentaAgendaVisible --

        private bool _cuentaAgendaVisible;

        public bool CuentaAgendaVisible
        {
            get => _cuentaAgendaVisible;
            set => SetProperty(ref _cuentaAgendaVisible, value);
        }

        #endregion

        #region -- Propiedades _seleccionadaCuentaAgenda --

        /// <summary>
        /// True while the address-book account is the chosen destination. When it changes, both the
        /// destination button and the row's own select command re-evaluate.
        /// </summary>
        private bool _seleccionadaCuentaAgenda;

        public bool SeleccionadaCuentaAgenda
        {
            get => _seleccionadaCuentaAgenda;
            set
            {
                SetProperty(ref _seleccionadaCuentaAgenda, value);
                SiguienteDestinoCommand.RaiseCanExecuteChanged();
                SeleccionarCuentaAgendaCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region -- Command SeleccionarCuentaAgendaCommand --

        private IMvxAsyncCommand _seleccionarCuentaAgendaCommand;

        public IMvxAsyncCommand SeleccionarCuentaAgendaCommand =>
            _seleccionarCuentaAgendaCommand ?? (_seleccionarCuentaAgendaCommand =
                new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteSeleccionarCuentaAgendaCommand();
                    },
                    () => CanExecuteSeleccionarCuentaAgendaCommand()
                ));

        /// <summary>
        /// Re-selects the address-book account already shown. It deselects own accounts and cards
        /// and discards the card-book choice.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaAgendaCommand()
        {
            try
            {
                if (TarjetasDestino != null && TarjetasDestino.Any())
                {
                    foreach (var ct in TarjetasDestino)
                        ct.IsSelected = false;
                }

                if (CuentasDestino != null && CuentasDestino.Any())
                {
                    foreach (var cd in CuentasDestino)
                        cd.IsSelected = false;
                }

                // The can-execute check guarantees CuentaAgenda is not null here.
                CuentaAgenda.IsSelected = true;
                TarjetaAgendaSeleccionada = null;
                SeleccionadaTarjetaAgenda = false;
                CuentaDestinoSeleccionada = null;
                TarjetaDestinoSeleccionada = null;
                ProductoDestino = null;
                ImporteExpanded = false;
                // Setting the flag last means its can-execute refreshes run after all the other
                // destinations have been cleared.
                SeleccionadaCuentaAgenda = true;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSeleccionarCuentaAgendaCommand()
        {
            // Selecting the address-book row needs a name and a number, not just the object.
            return CuentaAgenda != null && !string.IsNullOrEmpty(NombreCuentaAgenda) &&
                   !string.IsNullOrEmpty(NumeroCuentaAgenda);
        }

        #endregion

        #region -- Propiedades _nombreCuentaAgenda --

        private string _nombreCuentaAgenda;

        public string NombreCuentaAgenda
        {
            get => _nombreCuentaAgenda;
            set => SetProperty(ref _nombreCuentaAgenda, value);
        }

        #endregion

        #region -- Propiedades _aliasCuentaAgenda --

        private string _aliasCuentaAgenda;

        public string AliasCuentaAgenda
        {
            get => _aliasCuentaAgenda;
            set => SetProperty(ref _aliasCuentaAgenda, value);
        }

        #endregion

        #region -- Propiedades _NumeroCuentaAgenda --

        /// <summary>
        /// Starts empty, so the address-book row cannot be selected until a chosen account supplies
        /// its IBAN.
        /// </summary>
        private string _numeroCuentaAgenda = string.Empty;

        public string NumeroCuentaAgenda
        {
            get => _numeroCuentaAgenda;
            set => SetProperty(ref _numeroCuentaAgenda, value);
        }

        #endregion

        #endregion

        #region -- TARJETAS DESTINO --

        #region -- Propiedades _tabTarjetasSeleccionada --

        private bool _tabTarjetasSeleccionada;

        public bool TabTarjetasSeleccionada
        {
            get => _tabTarjetasSeleccionada;
            set
            {
                SetProperty(ref _tabTarjetasSeleccionada, value);
                if (value)
                    TabCuentasSeleccionada = false;
            }
        }

        #endregion

        #region -- Propiedades _otrasTarjetasVisible --

        private bool _otrasTarjetasVisible;

        public bool OtrasTarjetasVisible
        {
            get => _otrasTarjetasVisible;
            set => SetProperty(ref _otrasTarjetasVisible, value);
        }

        #endregion

        #region -- Command SeleccionarTabTarjetasCommand --

        private IMvxAsyncCommand _seleccionarTabTarjetasCommand;

        public IMvxAsyncCommand SeleccionarTabTarjetasCommand =>
            _seleccionarTabTarjetasCommand ?? (_seleccionarTabTarjetasCommand =
                new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteSeleccionarTabTarjetasCommand();
                    },
                    () => CanExecuteSeleccionarTabTarjetasCommand()
                ));

        /// <summary>
        /// Switches to the cards tab. It hides and deselects the address-book account and clears
        /// the own-account and amount state. CuentaAgenda itself is kept, so returning to the
        /// accounts tab shows it again.
        /// </summary>
        private async Task ExecuteSeleccionarTabTarjetasCommand()
        {
            try
            {
                TabTarjetasSeleccionada = true;
                SeleccionadaCuentaAgenda = false;
                CuentaAgendaVisible = false;

                CuentaDestinoSeleccionada = null;
                ProductoDestino = null;

                if (CuentasDestino != null && CuentasDestino.Any())
                {
                    foreach (var cd in CuentasDestino)
                        cd.IsSelected = false;
                }

                ImporteEnabled = false;
                Importe = string.Empty;
                ConceptoSeleccionadoStr = string.Empty;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSeleccionarTabTarjetasCommand()
        {
            return true;
        }

        #endregion

        #region -- Propiedades _tarjetasDestino --

        /// <summary>
        /// Own credit cards offered as destinations. The list is null rather than empty when there
        /// are none, which is why every loop over it checks for null first.
        /// </summary>
        private List<CuentaItemViewModel> _tarjetasDestino;

        public List<CuentaItemViewModel> TarjetasDestino
        {
            get => _tarjetasDestino;
            set => SetProperty(ref _tarjetasDestino, value);
        }

        #endregion

        #region -- Propiedades _tarjetaDestinoSeleccionada --

        private CuentaItemViewModel _tarjetaDestinoSeleccionada;

        /// <summary>
        /// Assigning a card clears the own account through its setter. The account setter does not
        /// clear the card in return, because it only acts on a non-null value.
        /// </summary>
        public CuentaItemViewModel TarjetaDestinoSeleccionada
        {
            get => _tarjetaDestinoSeleccionada;
            set
            {
                SetProperty(ref _tarjetaDestinoSeleccionada, value);
                if (value is not null)
                    CuentaDestinoSeleccionada = null;
                SiguienteDestinoCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region -- Command SeleccionarTarjetaDestinoCommand --

        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarTarjetaDestinoCommand;

        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarTarjetaDestinoCommand =>
            _seleccionarTarjetaDestinoCommand ?? (_seleccionarTarjetaDestinoCommand =
                new MvxAsyncCommand<CuentaItemViewModel>(
                    async (tarjeta) =>
                    {
                        await ExecuteSeleccionarTarjetaDestinoCommand(tarjeta);
                    },
                    (tarjeta) => CanExecuteSeleccionarTarjetaDestinoCommand(tarjeta)
                ));

        /// <summary>
        /// Selecting an own card drops the address-book account and card, locks the amount step and
        /// clears the amount and concept text.
        /// </summary>
        private async Task ExecuteSeleccionarTarjetaDestinoCommand(CuentaItemViewModel tarjeta)
        {
            try
            {
                if (TarjetaDestinoSeleccionada != tarjeta)
                {
                    // Cards are matched by their Iban property, just as accounts are.
                    foreach (var c in TarjetasDestino)
                        c.IsSelected = c.Iban == tarjeta.Iban;
                    tarjeta.IsSelected = true;
                    SeleccionadaTarjetaAgenda = false;
                    SeleccionadaCuentaAgenda = false;
                    // Choosing an own card discards the address-book account, which also hides its
                    // row.
                    CuentaAgenda = null;
                    // The card is assigned after the address-book account is discarded, and its
                    // setter clears CuentaDestinoSeleccionada.
                    TarjetaDestinoSeleccionada = tarjeta;
                    ProductoDestino = null;
                    ImporteEnabled = false;
                    Importe = string.Empty;
                    ConceptoSeleccionadoStr = String.Empty;
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSeleccionarTarjetaDestinoCommand(CuentaItemViewModel tarjeta)
        {
            return tarjeta != null;
        }

        #endregion

        #region -- Command NuevaTarjetaCommand --

        private IMvxAsyncCommand _nuevaTarjetaCommand;

        public IMvxAsyncCommand NuevaTarjetaCommand =>
            _nuevaTarjetaCommand ?? (_nuevaTarjetaCommand =
                new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteNuevaTarjetaCommand();
                    },
                    () => CanExecuteNuevaTarjetaCommand()
                ));

        /// <summary>
        /// Loads the card address book, then opens the new-card form with that book and the current
        /// origin. The load is awaited inside the initializer, so IsBusy covers both the load and
        /// the form.
        /// </summary>
        private async Task ExecuteNuevaTarjetaCommand()
        {
            try
            {
                IsBusy = true;
                var args = new AgendaTarjetasNuevaTarjetaViewModelArgs
                {
                    IsTransferenciaPeriodica = true,
                    AgendaTarjetas = await ObtenerAgendaTarjetas(),
                    cuentaSeleccionada = CuentaOrigenSeleccionada
                };

                // No result is read back here. A new card reaches this screen only through the
                // card address book.
                await _navigationService.Navigate<AgendaTarjetasNuevaTarjetaViewModel, AgendaTarjetasNuevaTarjetaViewModelArgs>(args);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteNuevaTarjetaCommand()
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Converts the card address book into list items and replaces an empty alias with a
        /// localized text. Only the records returned by GetAgendaTarjetasPrepago are read.
        /// </summary>
        private async Task<List<AgendaTarjetasItemViewModel>> ObtenerAgendaTarjetas()
        {
            var service = Mvx.IoCProvider.Resolve<IAgendaTarjetasManager>();
            // A null response, or one without records, gives an empty list.
            var respuesta = await service.GetAgendaTarjetasPrepago();
            var newRespuesta = new List<AgendaTarjetasItemViewModel>();

            if (respuesta is not null && respuesta.Registros is not null && respuesta.Registros.Any())
            {
                foreach (var response in respuesta.Registros)
                {
                    var usuarioPerfilado = new AgendaTarjetasItemViewModel
                    {
                        Id = response.Id,
                        Nombre = response.Nombre,
                        Alias = !string.IsNullOrEmpty(response.Alias) ? response.Alias : GetLocalizedText("SinAlias"),
                        NumeroTarjeta = response.NumeroTarjeta,
                        FechaUltimaModificacion = response.FechaUltimaModificacion,
                        MenuVisible = false
                    };
                    newRespuesta.Add(usuarioPerfilado);
                }
            }

            return newRespuesta;
        }

        #region -- Propiedades _agendaTarjetaVisible --

        /// <summary>
        /// Shows the card-book row. SeleccionarTarjetaAgendaCommand can run only while this is
        /// true.
        /// </summary>
        private bool _agendaTarjetaVisible = false;

        public bool AgendaTarjetaVisible
        {
            get => _agendaTarjetaVisible;
            set
            {
                SetProperty(ref _agendaTarjetaVisible, value);
                SeleccionarTarjetaAgendaCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region -- Command AbrirAgendaTarjetasCommand --

        private IMvxAsyncCommand _abrirAgendaTarjetasCommand;

        public IMvxAsyncCommand AbrirAgendaTarjetasCommand =>
            _abrirAgendaTarjetasCommand ?? (_abrirAgendaTarjetasCommand =
                new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteAbrirAgendaTarjetasCommand();
                    },
                    () => CanExecuteAbrirAgendaTarjetasCommand()
                ));

        /// <summary>
        /// Opens the card address book and, if a card is returned, shows it as the card-book row
        /// and builds the item that the destination step will use.
        /// </summary>
        private async Task ExecuteAbrirAgendaTarjetasCommand()
        {
            try
            {
                AgendaTarjetasItemViewModel resul = await _navigationService
                    .Navigate<AgendaTarjetasListadoViewModel, AgendaTarjetasItemViewModel>();
                if (resul != null)
                {
                    // Clearing the own card refreshes SiguienteDestinoCommand and leaves the
                    // card-book item as the only card destination.
                    TarjetaDestinoSeleccionada = null;
                    AgendaTarjetaVisible = true;
                    NombreTarjetaAgenda = resul.Nombre;
                    AliasTarjetaAgenda = resul.Alias;
                    NumeroTarjetaAgenda = resul.NumeroTarjeta;
                    // Whether the card counts as selected comes from the list screen's result, not
                    // from the fact that a card was returned.
                    SeleccionadaTarjetaAgenda = resul.Seleccionada;

                    if (TarjetasDestino != null && TarjetasDestino.Any())
                    {
                        foreach (var ct in TarjetasDestino)
                            ct.IsSelected = false;
                    }

                    // A synthetic item is built from the card's data and marked as own, so later
                    // steps treat it like a card destination.
                    TarjetaAgendaSeleccionada = new CuentaItemViewModel
                    {
                        NumCuenta = NumeroTarjetaAgenda,
                        Alias = NombreTarjetaAgenda,
                        Tipo = TipoProducto.TARJETA,
                        EsPropia = true
                    };
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteAbrirAgendaTarjetasCommand()
        {
            return true;
        }

        #endregion

        #region -- Propiedades _tarjetaAgendaSeleccionada --

        private CuentaItemViewModel _tarjetaAgendaSeleccionada;

        /// <summary>
        /// Synthetic item for the card-book card. It becomes non-null only after the card book
        /// returns a card or Initialize receives one, and several destination changes set it back
        /// to null.
        /// </summary>
        public CuentaItemViewModel TarjetaAgendaSeleccionada
        {
            get => _tarjetaAgendaSeleccionada;
            set
            {
                SetProperty(ref _tarjetaAgendaSeleccionada, value);
                SiguienteDestinoCommand.RaiseCanExecuteChanged();
                GuardarCambiosCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region -- Propiedades _seleccionadaTarjetaAgenda --

        private bool _seleccionadaTarjetaAgenda;

        /// <summary>
        /// True while the card-book card is the chosen destination. Without this flag,
        /// TarjetaAgendaSeleccionada alone does not enable the destination button.
        /// </summary>
        public bool SeleccionadaTarjetaAgenda
        {
            get => _seleccionadaTarjetaAgenda;
            set
            {
                SetProperty(ref _seleccionadaTarjetaAgenda, value);
                SiguienteDestinoCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region -- Command SeleccionarTarjetaAgendaCommand --

        private IMvxAsyncCommand _seleccionarTarjetaAgendaCommand;

        public IMvxAsyncCommand SeleccionarTarjetaAgendaCommand =>
            _seleccionarTarjetaAgendaCommand ?? (_seleccionarTarjetaAgendaCommand =
                new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteSeleccionarTarjetaAgendaCommand();
                    },
                    () => CanExecuteSeleccionarTarjetaAgendaCommand()
                ));

        /// <summary>
        /// Re-selects the card-book card. It deselects own cards and accounts and discards the
        /// address-book account.
        /// </summary>
        private async Task ExecuteSeleccionarTarjetaAgendaCommand()
        {
            try
            {
                if (TarjetasDestino != null && TarjetasDestino.Any())
                {
                    foreach (var ct in TarjetasDestino)
                        ct.IsSelected = false;

                    // Own accounts are deselected only when own cards exist. Without cards, their
                    // highlight is left as it was.
                    foreach (var cd in CuentasDestino)
                        cd.IsSelected = false;
                }

                CuentaAgenda = null;
                // The can-execute check only tests AgendaTarjetaVisible. TarjetaAgendaSeleccionada
                // is set whenever that row is shown.
                TarjetaAgendaSeleccionada.IsSelected = true;
                SeleccionadaTarjetaAgenda = true;
                SeleccionadaCuentaAgenda = false;
                CuentaDestinoSeleccionada = null;
                TarjetaDestinoSeleccionada = null;
                ProductoDestino = null;
                ImporteExpanded = false;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSeleccionarTarjetaAgendaCommand()
        {
            return AgendaTarjetaVisible;
        }

        #endregion

        #region -- Propiedades _nombreTarjetaAgenda --

        private string _nombreTarjetaAgenda;

        public string NombreTarjetaAgenda
        {
            get => _nombreTarjetaAgenda;
            set => SetProperty(ref _nombreTarjetaAgenda, value);
        }

        #endregion

        #region -- Propiedades _aliasTarjetaAgenda --

        private string _aliasTarjetaAgenda;

        public string AliasTarjetaAgenda
        {
            get => _aliasTarjetaAgenda;
            set => SetProperty(ref _aliasTarjetaAgenda, value);
        }

        #endregion

        #region -- Propiedades _NumeroTarjetaAgenda --

        private string _numeroTarjetaAgenda = string.Empty;

        public string NumeroTarjetaAgenda
        {
            get => _numeroTarjetaAgenda;
            set => SetProperty(ref _numeroTarjetaAgenda, value);
        }

        #endregion

        #region -- Propiedades _isDestinoAgendaTarjetas --

        private bool _isDestinoAgendaTarjetas;

        /// <summary>
        /// Read only in Initialize, where it selects the card-book preselection path.
        /// </summary>
        public bool IsDestinoAgendaTarjetas
        {
            get => _isDestinoAgendaTarjetas;
            set => SetProperty(ref _isDestinoAgendaTarjetas, value);
        }

        #endregion

        #endregion

        #region -- DESTINO --

        #region -- Propiedades _productoDestino --

        private CuentaItemViewModel _productoDestino;

        /// <summary>
        /// The destination confirmed by ExecuteSiguienteDestinoCommand. The payee check, the
        /// money-laundering request and the confirmation arguments all read it, and most
        /// destination changes set it back to null.
        /// </summary>
        public CuentaItemViewModel ProductoDestino
        {
            get => _productoDestino;
            set
            {
                SetProperty(ref _productoDestino, value);
                // DestinoSeleccionado mirrors whether a destination has been confirmed.
                if (value is not null)
                    DestinoSeleccionado = true;
                else
                    DestinoSeleccionado = false;
            }
        }

        #endregion

        #region -- Propiedades _destinoSeleccionado --

        private bool _destinoSeleccionado;

        public bool DestinoSeleccionado
        {
            get => _destinoSeleccionado;
            set => SetProperty(ref _destinoSeleccionado, value);
        }

        #endregion

        #region -- Command SiguienteDestinoCommand --

        private IMvxAsyncCommand _siguienteDestinoCommand;

        public IMvxAsyncCommand SiguienteDestinoCommand =>
            _siguienteDestinoCommand ?? (_siguienteDestinoCommand =
                new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteSiguienteDestinoCommand();
                    },
                    () => CanExecuteSiguienteDestinoCommand()
                ));

        /// <summary>
        /// Keeps the last result returned by the verification screen. Only its Continuar, ResultVoP
        /// and NombreDestinatario are read.
        /// </summary>
        private TransferenciasPeriodicasVerificacionResult resultadoVop = null;

        /// <summary>
        /// Resolves the chosen destination into ProductoDestino and loads the concepts that fit it.
        /// For an address-book account that is not one of the user's own, it then runs the payee
        /// check and the verification screen before opening the amount step.
        /// </summary>
        private async Task ExecuteSiguienteDestinoCommand()
        {
            try
            {
                try
                {
                    // This flag is separate from IsBusy and covers the whole destination step,
                    // including the payee request and the verification screen.
                    IsBusyVerificacionVop = true;
                    bool _needVOP = false;

                    // The selections are resolved in order: own account, own card, address-book
                    // account, address-book card. The first two apply only when no address-book
                    // flag is set.
                    if (CuentaDestinoSeleccionada != null && TarjetaDestinoSeleccionada == null &&
                        !SeleccionadaCuentaAgenda && !SeleccionadaTarjetaAgenda)
                    {
                        // Own accounts never trigger the payee check, because _needVOP stays false
                        // in this branch.
                        ProductoDestino = CuentaDestinoSeleccionada;
                    }
                    else if (TarjetaDestinoSeleccionada != null && CuentaDestinoSeleccionada == null &&
                             !SeleccionadaCuentaAgenda && !SeleccionadaTarjetaAgenda)
                    {
                        // An own card also needs no payee check.
                        ProductoDestino = TarjetaDestinoSeleccionada;
                    }
                    else if (SeleccionadaCuentaAgenda)
                    {
                        ProductoDestino = CuentaAgenda;
                        _needVOP = true;
                        // Only an address-book account that is not one of the user's own accounts
                        // needs the payee check. IBANs are compared ignoring case.
                        var cuentaPropiaEnAgenda =
                            CuentasOrigen.FirstOrDefault(a => a.Iban.Equals(ProductoDestino.Iban, StringComparison.OrdinalIgnoreCase));
                        if (cuentaPropiaEnAgenda != null)
                            _needVOP = false;
                    }
                    else if (SeleccionadaTarjetaAgenda)
                    {
                        // An address-book card is used as it is, and no payee check runs for
                        // cards.
                        ProductoDestino = TarjetaAgendaSeleccionada;
                    }

                    // The alias is shown when there is no beneficiary name.
                    NombreDestino = ProductoDestino.NombreBeneficiario != null ? ProductoDestino.NombreBeneficiario : ProductoDestino.Alias;

                    // This has to run before the concept is preselected, because it can replace
                    // Conceptos with a one-entry list.
                    CargarListadoConceptosTipoCuentaDestino(ProductoDestino);
                    // ExecuteSeleccionarConceptoCommand is called directly here, so
                    // CanExecuteSeleccionarConceptoCommand does not run. When the list starts with
                    // the "0" placeholder (every platform but iOS), the placeholder becomes the
                    // selected concept, and the user must pick a real one before SiguienteCommand
                    // is enabled. On iOS, or after the list has been cut to a single concept, a
                    // real concept is preselected.
                    await ExecuteSeleccionarConceptoCommand(Conceptos.ElementAt(0));

                    // Step 2 is recorded before the payee check, so it is sent even when the
                    // verification screen does not let the user continue.
                    RegistrarSeleccionDeDestino();

                    if (_needVOP)
                    {
                        // Cleared so that no result from an earlier destination is reused.
                        _resultVoP = null;
                        try
                        {
                            _resultVoP = await VerificacionVoP();
                        }
                        catch (Exception)
                        {
                            // A failed verification request is not fatal. It is treated as an
                            // inconclusive result, and the user still reaches the verification
                            // screen.
                            _resultVoP = new ValidarVopResponse()
                            {
                                ResultVOP = VerificationOfPayeeResult.NOAP
                            };
                        }

                        var flatInputParameter = InputParameter.Flat;
                        // The verification screen receives the destination, the ordering user and
                        // the check result. It returns whether to continue and may return a
                        // corrected name.
                        TransferenciasPeriodicasVerificacionTitularViewModelArgs parameters =
                            new TransferenciasPeriodicasVerificacionTitularViewModelArgs
                            {
                                Beneficiario = new UsuarioBeneficiarioDto
                                {
                                    Iban = ProductoDestino.Iban,
                                    Nombre = ProductoDestino.NombreBeneficiario
                                },
                                Ordenante = GetUsuarioOrdenante(),
                                CuentaCargo = CuentaOrigenSeleccionada,
                                CuentaDestino = ProductoDestino,
                                IbanCuentaSeleccionada = CuentaOrigenSeleccionada.Iban,
                                ResultVoP = _resultVoP
                            };

                        // The step waits here until the verification screen closes.
                        resultadoVop = await _navigationService
                            .Navigate<TransferenciasPeriodicasVerificacionTitularViewModel,
                                TransferenciasPeriodicasVerificacionTitularViewModelArgs,
                                TransferenciasPeriodicasVerificacionResult>(parameters);
                        // The amount step opens only if the verification screen returns an
                        // explicit decision to continue. Otherwise the destination step stays
                        // open.
                        if (resultadoVop != null && resultadoVop.Continuar.HasValue &&
                            resultadoVop.Continuar.Value)
                        {
                            // The verification screen may return a newer result. That result is
                            // then kept and sent on to the confirmation step.
                            if (resultadoVop.ResultVoP is not null && resultadoVop.ResultVoP != _resultVoP)
                                _resultVoP = resultadoVop.ResultVoP;

                            // The name confirmed on the verification screen replaces the stored
                            // beneficiary name. The destination object itself is changed.
                            if (resultadoVop.NombreDestinatario is not null &&
                                !resultadoVop.NombreDestinatario.Equals(ProductoDestino.NombreBeneficiario))
                                ProductoDestino.NombreBeneficiario = resultadoVop.NombreDestinatario;

                            NombreDestino = ProductoDestino.NombreBeneficiario != null
                                ? ProductoDestino.NombreBeneficiario
                                : ProductoDestino.Alias;
                            ImporteExpanded = true;
                            ImporteEnabled = true;
                            SiguienteImporteConceptoValidado = false;
                        }
                    }
                    else
                    {
                        // Destinations that need no payee check go straight to the amount step.
                        // SiguienteImporteConceptoValidado stays false until SiguienteCommand
                        // runs.
                        ImporteExpanded = true;
                        ImporteEnabled = true;
                        SiguienteImporteConceptoValidado = false;
                    }
                }
                catch (Exception e)
                {
                    // The busy flag is also cleared in finally. Clearing it here first hides the
                    // indicator before the error handler shows its message.
                    IsBusyVerificacionVop = false;
                    await HandleTalvotixError(e);
                }
            }
            finally
            {
                IsBusyVerificacionVop = false;
            }
        }

        /// <summary>
        /// Opens the generic transfer error screen. The only call passes faltanDocumentos false and
        /// errorOperacion true, together with the service's rejection message.
        /// </summary>
        private async Task NavegacionError(bool faltanDocumentos = false, bool errorOperacion = false,
            string mensajeError = "")
        {
            TransferenciasErrorViewModelArgs args = new TransferenciasErrorViewModelArgs
            {
                FaltanDocumentos = faltanDocumentos,
                MensajeError = mensajeError,
                ErrorOperacion = errorOperacion
            };
            await _navigationService.Navigate<TransferenciasErrorViewModel, TransferenciasErrorViewModelArgs>(args);
        }

        /// <summary>
        /// Builds the anti-money-laundering request from the signed-in user, the origin IBAN, the
        /// destination and the amount. ImporteVM must be set, which holds once
        /// GuardarCambiosCommand's can-execute check has run ValidarImporte. The transfer type in
        /// this request is always Tercero.
        /// </summary>
        private async Task<ControlBlanqueoTransferenciaResponse> ControlBlanqueo()
        {
            var manager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
            var request = new ControlBlanqueoTransferenciaRequest
            {
                Beneficiario = new BeneficiarioComisionesDto
                {
                    Iban = ProductoDestino.Iban,
                    Nombre = ProductoDestino.NombreBeneficiario
                },
                NombreCreador = App.Usuario.NombreCompleto,
                Ordenante = new OrdenanteComisionesDto
                {
                    Clalf = App.Usuario.Clalf,
                    ClienteUsuario = App.Usuario.NombreCompleto,
                    Iban = CuentaOrigenSeleccionada.Iban,
                    NombreCreador = App.Usuario.NombreCompleto,
                    NombreOrdenante = App.Usuario.NombreCompleto,
                    Nici = App.Usuario.NICI.ToString()
                },
                TipoTransferencia = TipoTransferenciaDto.Tercero,
                NombreOrdenante = App.Usuario.NombreCompleto,
                Operacion = new OperacionComisionesDto
                {
                    Concepto = ConceptoUsuario,
                    Importe = Convert.ToDecimal(ImporteVM.Amount.Value),
                    Moneda = ImporteVM.Currency,
                    TipoOperacionTransferencia = TipoTransferenciaDto.Tercero.ToString(),
                    Finalidad = string.Empty,
                    IndicadorCarta = string.Empty,
                    Prestamos = string.Empty
                }
            };
            var _response = await manager.ControlBlanqueoTransferencia(request);
            return _response;
        }

        /// <summary>
        /// Sends the destination IBAN and beneficiary name to the payee check and marks the
        /// operation as periodic. Exceptions propagate to ExecuteSiguienteDestinoCommand, which
        /// turns them into a NOAP result.
        /// </summary>
        private async Task<ValidarVopResponse> VerificacionVoP()
        {
            var manager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
            var request = new ValidarVopRequest
            {
                IbanBeneficiario = ProductoDestino.Iban,
                NombreBeneficiario = ProductoDestino.NombreBeneficiario,
                TipoOperacion = TipoOperacionVop.Periodica,
            };
            var _response = await manager.ValidarVop(request);
            return _response;
        }

        private bool CanExecuteSiguienteDestinoCommand()
        {
            // Any one of the four kinds of destination enables the next step. Address-book entries
            // count only when flagged as selected.
            return TarjetaDestinoSeleccionada != null || CuentaDestinoSeleccionada != null ||
                   (CuentaAgenda != null && SeleccionadaCuentaAgenda) ||
                   (TarjetaAgendaSeleccionada != null && SeleccionadaTarjetaAgenda);
        }

        #endregion

        #region -- Propiedades _DestinoExpanded --

        private bool _DestinoExpanded;

        public bool DestinoExpanded
        {
            get => _DestinoExpanded;
            set
            {
                SetProperty(ref _DestinoExpanded, value);
                if (value)
                {
                    // The sections behave like an accordion. Opening one collapses the others, and
                    // each setter repeats the pattern.
                    FechaPrimeraTransferenciaExpanded =
                        PeriodicidadExpanded =
                            ImporteExpanded =
                                CuentasOrigenExpanded = false;
                }
            }
        }

        #endregion

        #region -- Propiedades _destinoEnabled --

        /// <summary>
        /// Unlocks the destination section. The origin step sets it, and it is cleared whenever the
        /// origin changes or, in conversion mode, once the destination is fixed.
        /// </summary>
        private bool _destinoEnabled;

        public bool DestinoEnabled
        {
            get => _destinoEnabled;
            set => SetProperty(ref _destinoEnabled, value);
        }

        #endregion

        #region -- Propiedades _nombreDestino --

        private string _nombreDestino;

        public string NombreDestino
        {
            get => _nombreDestino;
            set => SetProperty(ref _nombreDestino, value);
        }

        #endregion

        #endregion

        #region -- IMPORTE --

        #region -- Propiedades _importe --

        private string _importe;

        public string Importe
        {
            get => _importe;
            private set
            {
                SetProperty(ref _importe, value);
                ImporteError = string.Empty;
                // Every edit clears the previous error. ValidarImporte sets it again when the
                // command state is re-evaluated.
                if (string.IsNullOrEmpty(Importe))
                {
                    // An empty amount also clears the parsed value.
                    ImporteVM = null;
                }

                SiguienteCommand.RaiseCanExecuteChanged();
                GuardarCambiosCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Checks the amount text with the shared helper, parses it into ImporteVM in euros and
        /// requires it to be above zero. For instance, if the helper accepts "0", ImporteVM gets an
        /// amount of 0 and ImporteError gets the localized message, while "25" gives 25 and returns
        /// true. The parameter shadows the Importe property.
        /// </summary>
        private bool ValidarImporte(string Importe)
        {
            try
            {
                if (Helpers.Extensions.ValidarImporte(_localizationService, Importe))
                {
                    // ImporteVM is assigned before the sign check, so a zero or negative amount
                    // still leaves its parsed value there.
                    ImporteVM = new AmountViewModel(Importe.ToDouble(), "€");
                    // The amount must be strictly positive. The currency is always euros.
                    if (ImporteVM.Amount <= 0)
                    {
                        ImporteError = GetLocalizedText("ImporteError");
                    }
                    else
                    {
                        ImporteError = String.Empty;
                        return true;
                    }
                }
                else
                {
                    ImporteError = GetLocalizedText("ImporteError");
                }

                return false;
            }
            catch (Exception)
            {
                // Any parse failure counts as an invalid amount instead of being raised.
                return false;
            }
        }

        #endregion

        #region -- Propiedades _importeVM --

        /// <summary>
        /// The parsed amount. ValidarImporte rewrites it as a side effect, it is cleared when the
        /// text becomes empty, and ControlBlanqueo reads its value.
        /// </summary>
        private AmountViewModel _importeVM;

        public AmountViewModel ImporteVM
        {
            get => _importeVM;
            private set => SetProperty(ref _importeVM, value);
        }

        #endregion

        #region -- Propiedades _importeError --

        /// <summary>
        /// Error text for the amount field. GuardarCambiosCommand requires it to be empty in
        /// addition to ValidarImporte returning true.
        /// </summary>
        private string _importeError = String.Empty;

        public string ImporteError
        {
            get => _importeError;
            private set => SetProperty(ref _importeError, value);
        }

        #endregion

        #region -- Propiedades ConceptoUsuario --

        private string _conceptoUsuario = string.Empty;

        /// <summary>
        /// Free-text concept. SiguienteCommand and GuardarCambiosCommand both require it to be
        /// non-empty.
        /// </summary>
        public string ConceptoUsuario
        {
            get => _conceptoUsuario;
            private set
            {
                SetProperty(ref _conceptoUsuario, value);
                if (!string.IsNullOrEmpty(ConceptoUsuario))
                {
                    // The counter shows the current length of the free-text concept.
                    ContadorConcepto =
                        string.Format(GetLocalizedText("ConceptoContador"), ConceptoUsuario?.Length);
                }
                else
                {
                    ContadorConcepto =
                        string.Format(GetLocalizedText("ConceptoContador"), 0);
                }

                SiguienteCommand.RaiseCanExecuteChanged();
                GuardarCambiosCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region -- ImporteExpanded --

        #region -- Propiedades _importeExpanded --

        private bool _importeExpanded;

        public bool ImporteExpanded
        {
            get => _importeExpanded;
            set
            {
                SetProperty(ref _importeExpanded, value);
                if (value)
                {
                    FechaPrimeraTransferenciaExpanded =
                        PeriodicidadExpanded =
                            DestinoExpanded =
                                CuentasOrigenExpanded = false;
                }
            }
        }

        #endregion

        #region -- Propiedades _importeEnabled --

        /// <summary>
        /// Unlocks the amount section. It is set after the destination step succeeds and cleared
        /// when the origin, the tab or the own destination changes.
        /// </summary>
        private bool _importeEnabled;

        public bool ImporteEnabled
        {
            get => _importeEnabled;
            set => SetProperty(ref _importeEnabled, value);
        }

        #endregion

        #region -- ConceptosExpanded --

        #region -- Propiedades _conceptos --

        /// <summary>
        /// Concepts bound to the selector. This is either the full list or, for some destinations,
        /// a one-entry dictionary. After a restore it is the same object as _todosConceptos.
        /// </summary>
        private IDictionary<string, string> _conceptos;

        public IDictionary<string, string> Conceptos
        {
            get => _conceptos;
            private set => SetProperty(ref _conceptos, value);
        }

        #endregion

        #region -- Propiedades _conceptoSeleccionado --

        /// <summary>
        /// Its default value has a null key, which is not "0", so the "0" checks pass before any
        /// selection. ExecuteSiguienteDestinoCommand assigns a concept before it opens the amount
        /// step.
        /// </summary>
        private KeyValuePair<string, string> _conceptoSeleccionado;

        public KeyValuePair<string, string> ConceptoSeleccionado
        {
            get => _conceptoSeleccionado;
            private set
            {
                SetProperty(ref _conceptoSeleccionado, value);
                SiguienteCommand.RaiseCanExecuteChanged();
                GuardarCambiosCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region -- Propiedades _conceptoSeleccionadoStr --

        /// <summary>
        /// Display text of the selected concept. Destination changes clear it without touching
        /// ConceptoSeleccionado.
        /// </summary>
        private string _conceptoSeleccionadoStr = string.Empty;

        public string ConceptoSeleccionadoStr
        {
            get => _conceptoSeleccionadoStr;
            private set
            {
                SetProperty(ref _conceptoSeleccionadoStr, value);
                SiguienteCommand.RaiseCanExecuteChanged();
                GuardarCambiosCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region -- ContadorConcepto --

        #region -- Propiedades _contadorConcepto --

        /// <summary>
        /// Formatted from the localized ConceptoContador template with the current length of
        /// ConceptoUsuario.
        /// </summary>
        private string _ContadorConcepto;

        public string ContadorConcepto
        {
            get => _ContadorConcepto;
            set => SetProperty(ref _ContadorConcepto, value);
        }

        #endregion

        #endregion

        #region -- Command SeleccionarConceptoCommand --

        private IMvxAsyncCommand<KeyValuePair<string, string>> _seleccionarConceptoCommand;

        public IMvxAsyncCommand<KeyValuePair<string, string>> SeleccionarConceptoCommand =>
            _seleccionarConceptoCommand ?? (_seleccionarConceptoCommand =
                new MvxAsyncCommand<KeyValuePair<string, string>>(
                    async (concepto) =>
                    {
                        await ExecuteSeleccionarConceptoCommand(concepto);
                    },
                    (concepto) => CanExecuteSeleccionarConceptoCommand(concepto)
                ));

        /// <summary>
        /// Changes the selection only when the key differs, so choosing the current key again
        /// leaves ConceptoSeleccionadoStr as it is.
        /// </summary>
        private async Task ExecuteSeleccionarConceptoCommand(KeyValuePair<string, string> concepto)
        {
            if (ConceptoSeleccionado.Key != concepto.Key)
            {
                ConceptoSeleccionado = concepto;
                ConceptoSeleccionadoStr = concepto.Value;
            }
        }

        private bool CanExecuteSeleccionarConceptoCommand(KeyValuePair<string, string> concepto)
        {
            // Empty keys and the "0" placeholder cannot be selected through the command.
            return !string.IsNullOrEmpty(concepto.Key) && concepto.Key != "0";
        }

        #endregion

        #endregion

        #region -- Command SiguienteCommand --

        /// <summary>
        /// A synchronous command, unlike the others. Its step only opens the date section and
        /// records analytics.
        /// </summary>
        private IMvxCommand _siguienteCommand;

        public IMvxCommand SiguienteCommand =>
            _siguienteCommand ?? (_siguienteCommand =
                new MvxCommand(
                    () => { ExecuteSiguienteCommand(); },
                    () => CanExecuteSiguienteCommand()
                ));

        /// <summary>
        /// Opens and unlocks the first-date section, marks the amount and concept as validated, and
        /// records step 3.
        /// </summary>
        private void ExecuteSiguienteCommand()
        {
            FechaPrimeraTransferenciaExpanded = true;
            FechaPrimeraTransferenciaEnabled = true;
            SiguienteImporteConceptoValidado = true;
            RegistrarSeleccionDeImporte();
        }

        private bool CanExecuteSiguienteCommand()
        {
            // The flag is cleared on every re-evaluation. ValidarImporte also rewrites ImporteVM
            // and ImporteError, so simply querying whether the command can run updates the amount
            // state shown on screen.
            SiguienteImporteConceptoValidado = false;
            if (!string.IsNullOrEmpty(Importe) && !string.IsNullOrEmpty(ConceptoUsuario))
            {
                // Key "0" is the placeholder entry added in GenerarListadoConValorPorDefecto.
                if (ConceptoSeleccionado.Key != "0")
                {
                    return ValidarImporte(Importe);
                }
            }

            return false;
        }

        #endregion

        #endregion

        #endregion

        #region -- Propiedades _siguienteImporteConceptoValidado--

        /// <summary>
        /// Set by SiguienteCommand. It is cleared when the destination step succeeds and each time
        /// SiguienteCommand's can-execute check is evaluated, so it does not stay true after the
        /// amount or concept changes.
        /// </summary>
        private bool _SiguienteImporteConceptoValidado = false;

        public bool SiguienteImporteConceptoValidado
        {
            get => _SiguienteImporteConceptoValidado;
            set => SetProperty(ref _SiguienteImporteConceptoValidado, value);
        }

        #endregion

        #region -- FECHA PRIMERA TRANSFERENCIA --

        #region -- Propiedades _FechaPrimeraTransferencia --

        private DateTime? _fechaPrimeraTransferencia;

        /// <summary>
        /// The chosen first date. It enables FechaSiguienteCommand, sets the minimum of the
        /// end-date picker and is used by the start-before-end checks.
        /// </summary>
        public DateTime? FechaPrimeraTransferencia
        {
            get => _fechaPrimeraTransferencia;
            set
            {
                SetProperty(ref _fechaPrimeraTransferencia, value);
                FechaSiguienteCommand.RaiseCanExecuteChanged();
                this.GuardarCambiosCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region -- Command SeleccionarFechaPrimeraTransferenciaCommand --

        private IMvxAsyncCommand _seleccionarFechaPrimeraTransferenciaCommand;

        public IMvxAsyncCommand SeleccionarFechaPrimeraTransferenciaCommand =>
            _seleccionarFechaPrimeraTransferenciaCommand ?? (_seleccionarFechaPrimeraTransferenciaCommand =
                new MvxAsyncCommand(
                    async () => { await ExecuteSeleccionarFechaPrimeraTransferenciaCommand(); }
                ));

        /// <summary>
        /// Opens a date picker starting tomorrow, stores the chosen date and its text, and clears
        /// any end date. Cancelling leaves everything unchanged.
        /// </summary>
        private async Task ExecuteSeleccionarFechaPrimeraTransferenciaCommand()
        {
            try
            {
                // The minimum is the current time plus one day, so today cannot be chosen. A date
                // picked earlier is offered again.
                var fechaSeleccionada = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    MinimumDate = DateTime.Now.AddDays(1),
                    SelectedDate = FechaPrimeraTransferencia ?? DateTime.Now.AddDays(1),
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });

                if (fechaSeleccionada.HasValue)
                {
                    FechaPrimeraTransferencia = fechaSeleccionada;
                    // This text is parsed back with ParseExact in the FechaInicio setter, so it
                    // must keep the dd/MM/yyyy shape.
                    FechaInicio = fechaSeleccionada.Value.ToString("dd/MM/yyyy", CultureInfo.GetCultureInfo("es-ES")).Replace(".", "")
                        .ToUpperInvariant();
                    // A new start date invalidates any end date chosen earlier, which could now
                    // fall before it.
                    FechaFin = null;
                    FechaFinStr = string.Empty;
                }
            }
            catch
            {
                // If the picker fails, the date is cleared so that the next steps stay blocked.
                FechaPrimeraTransferencia = null;
                FechaInicio = string.Empty;
            }
        }

        #endregion

        #region -- Propiedades _FechaInicio --

        /// <summary>
        /// The start date as dd/MM/yyyy text. CalcularFechaFinRepeticiones parses it, and the
        /// end-date hint shows it.
        /// </summary>
        private string _FechaInicio = String.Empty;

        public string FechaInicio
        {
            get => _FechaInicio;
            set
            {
                SetProperty(ref _FechaInicio, value);
                if (!string.IsNullOrEmpty(_FechaInicio))
                {
                    // The string must be in dd/MM/yyyy form, as produced by the date picker
                    // handler, or ParseExact throws.
                    var tmpFecha = DateTime.ParseExact(_FechaInicio, "dd/MM/yyyy",
                        CultureInfo.GetCultureInfo("es-ES"));
                    // This always adds whole months, whatever periodicity is selected.
                    // CalcularFechaFinRepeticiones rewrites InfoVeces with the periodicity-aware
                    // date once a periodicity or count changes.
                    var fechaFin = tmpFecha.AddMonths(_contadorNumeroRepeticiones.Value);
                    InfoVeces = String.Format(GetLocalizedText("InfoVeces"), _FechaInicio,
                        fechaFin.ToString("dd/MM/yyyy"));
                }
            }
        }

        #endregion

        #region -- FECHA PRIMERA TRANSFERENCIA EXPANDED --

        #region -- Propiedades _fechaPrimeraTransferenciaExpanded --

        private bool _fechaPrimeraTransferenciaExpanded;

        public bool FechaPrimeraTransferenciaExpanded
        {
            get => _fechaPrimeraTransferenciaExpanded;
            set
            {
                SetProperty(ref _fechaPrimeraTransferenciaExpanded, value);
                if (value)
                {
                    DestinoExpanded =
                        PeriodicidadExpanded =
                            ImporteExpanded =
                                CuentasOrigenExpanded = false;
                }
            }
        }

        #endregion

        #region -- Propiedades _fechaPrimeraTransferenciaEnabled --

        /// <summary>
        /// Unlocks the first-date section after SiguienteCommand runs. Origin changes lock it
        /// again.
        /// </summary>
        private bool _fechaPrimeraTransferenciaEnabled;

        public bool FechaPrimeraTransferenciaEnabled
        {
            get => _fechaPrimeraTransferenciaEnabled;
            set => SetProperty(ref _fechaPrimeraTransferenciaEnabled, value);
        }

        #endregion

        #region -- Propiedades _fechaSiguienteCommand--

        private IMvxCommand _fechaSiguienteCommand;

        public IMvxCommand FechaSiguienteCommand =>
            _fechaSiguienteCommand ?? (_fechaSiguienteCommand =
                new MvxCommand(
                    () => { ExecuteFechaSiguienteCommand(); },
                    () => CanExecuteFechaSiguienteCommand()
                ));

        /// <summary>
        /// Opens and unlocks the periodicity section. No analytics step is recorded for the date.
        /// </summary>
        private void ExecuteFechaSiguienteCommand()
        {
            PeriodicidadExpanded = true;
            PeriodicidadEnabled = true;
        }

        private bool CanExecuteFechaSiguienteCommand()
        {
            if (FechaPrimeraTransferencia.HasValue)
            {
                // Always true inside this branch. The command needs only a first date.
                return FechaPrimeraTransferencia.HasValue;
            }

            return false;
        }

        #endregion

        #endregion

        #region -- Propiedades _infoFechaInicial --

        /// <summary>
        /// Localized hint for the first date, set once in Initialize.
        /// </summary>
        private string _infoFechaInicial;

        public string InfoFechaInicial
        {
            get => _infoFechaInicial;
            set => SetProperty(ref _infoFechaInicial, value);
        }

        #endregion

        #endregion

        #region -- FRECUENCIA DURACIÓN

        #region -- Propiedad _Periodicidades

        private Dictionary<int, string> _Periodicidades;

        /// <summary>
        /// Bound periodicity choices. The keys are the enum values, with the member whose value is
        /// 6 left out and -1 used as the Android hint.
        /// </summary>
        public Dictionary<int, string> Periodicidades
        {
            get => _Periodicidades;
            set => SetProperty(ref _Periodicidades, value);
        }

        #endregion

        #region -- Propiedad _Duraciones

        private Dictionary<int, string> _Duraciones;

        /// <summary>
        /// Bound duration choices, built once in Initialize.
        /// </summary>
        public Dictionary<int, string> Duraciones
        {
            get => _Duraciones;
            set => SetProperty(ref _Duraciones, value);
        }

        #endregion

        #region -- Command _seleccionarPeriodicidadCommand

        private IMvxAsyncCommand<KeyValuePair<int, string>> _seleccionarPeriodicidadCommand;

        public IMvxAsyncCommand<KeyValuePair<int, string>> SeleccionarPeriodicidadCommand =>
            _seleccionarPeriodicidadCommand ?? (_seleccionarPeriodicidadCommand =
                new MvxAsyncCommand<KeyValuePair<int, string>>(
                    async (seleccion) =>
                    {
                        await ExecuteSeleccionarPeriodicidadCommand(seleccion);
                    },
                    (seleccion) => CanExecuteSeleccionarPeriodicidadCommand(seleccion)
                ));

        /// <summary>
        /// Turns the chosen entry back into a TipoPeriodicidad by parsing its display text, which
        /// GenerarListadoPeriodicidad set to the enum name, then refreshes the end-date hint.
        /// </summary>
        private async Task ExecuteSeleccionarPeriodicidadCommand(KeyValuePair<int, string> seleccion)
        {
            try
            {
                // Key -1 is the Android hint entry. Choosing it clears the summary instead of
                // setting a periodicity.
                if (seleccion.Key != -1)
                {
                    TipoPeriodicidad periodicidad =
                        (TipoPeriodicidad)Enum.Parse(typeof(TipoPeriodicidad), seleccion.Value);
                    if (Periodicidad != periodicidad)
                    {
                        Periodicidad = periodicidad;
                    }

                    // The selection is stored after Periodicidad, so the can-execute refresh it
                    // raises sees the new periodicity.
                    PeriodicidadSeleccionada = seleccion;
                    CalcularFechaFinRepeticiones();
                }
                else
                {
                    // Periodicidad and PeriodicidadSeleccionada keep their earlier values. Only
                    // the summary is cleared, which disables GuardarCambiosCommand.
                    PeriodicidadDuracion = string.Empty;
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSeleccionarPeriodicidadCommand(KeyValuePair<int, string> seleccion)
        {
            return true;
        }

        #endregion

        #region -- Propiedad PeriodicidadSeleccionada

        /// <summary>
        /// Its default key is 0, not the -1 hint, so the -1 checks pass before anything is picked.
        /// Periodicidad then holds TipoPeriodicidad's default value.
        /// </summary>
        private KeyValuePair<int, string> _PeriodicidadSeleccionada;

        public KeyValuePair<int, string> PeriodicidadSeleccionada
        {
            get => _PeriodicidadSeleccionada;
            set
            {
                SetProperty(ref _PeriodicidadSeleccionada, value);
                SiguientePeriodicidadDuracionCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region -- Propiedad Periodicidad

        private TipoPeriodicidad _Periodicidad;

        public TipoPeriodicidad Periodicidad
        {
            get => _Periodicidad;
            set => SetProperty(ref _Periodicidad, value);
        }

        #endregion

        #region -- Propieadad _periodicidadExpanded

        private bool _periodicidadExpanded;

        public bool PeriodicidadExpanded
        {
            get => _periodicidadExpanded;
            set
            {
                SetProperty(ref _periodicidadExpanded, value);
                if (value)
                {
                    DestinoExpanded =
                        FechaPrimeraTransferenciaExpanded =
                            ImporteExpanded =
                                CuentasOrigenExpanded =
                                    false;
                }
            }
        }

        #endregion


        #region -- Propiedad _periodicidadEnabled

        private bool _periodicidadEnabled;

        /// <summary>
        /// Unlocks the periodicity section after FechaSiguienteCommand runs. Origin changes lock it
        /// again.
        /// </summary>
        public bool PeriodicidadEnabled
        {
            get => _periodicidadEnabled;
            set => SetProperty(ref _periodicidadEnabled, value);
        }

        #endregion

        #region -- Propiedad DuracionSeleccionada

        /// <summary>
        /// Its default key 0 is the Indefinido entry, which matches the Indefinida duration set in
        /// Initialize.
        /// </summary>
        private KeyValuePair<int, string> _DuracionSeleccionada;

        public KeyValuePair<int, string> DuracionSeleccionada
        {
            get => _DuracionSeleccionada;
            set
            {
                SetProperty(ref _DuracionSeleccionada, value);
                SiguientePeriodicidadDuracionCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region -- Propiedad Duracion

        private TipoDuracion _Duracion;

        public TipoDuracion Duracion
        {
            get => _Duracion;
            set
            {
                SetProperty(ref _Duracion, value);
                SiguientePeriodicidadDuracionCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region -- Command _seleccionarDuracionCommand

        private IMvxAsyncCommand<KeyValuePair<int, string>> _seleccionarDuracionCommand;

        public IMvxAsyncCommand<KeyValuePair<int, string>> SeleccionarDuracionCommand =>
            _seleccionarDuracionCommand ?? (_seleccionarDuracionCommand =
                new MvxAsyncCommand<KeyValuePair<int, string>>(
                    async (seleccion) =>
                    {
                        await ExecuteSeleccionarDuracionCommand(seleccion);
                    },
                    (seleccion) => CanExecuteSeleccionarDuracionCommand(seleccion)
                ));

        private async Task ExecuteSeleccionarDuracionCommand(KeyValuePair<int, string> seleccion)
        {
            try
            {
                FechaFin = null;
                FechaFinStr = string.Empty;
                NumeroRepeticiones = string.Empty;
                // Switching the duration mode resets the counter to one payment and clears any
                // previous summary.
                _contadorNumeroRepeticiones = 1;
                PeriodicidadDuracion = string.Empty;
                DuracionSeleccionada = seleccion;
                // Keys 0, 1 and 2 match the entries built in GenerarListadoTipoDuracion. Any other
                // key, such as the -1 hint, hides both inputs.
                if (DuracionSeleccionada.Key == 1)
                {
                    // Key 1 selects count mode starting at one payment. With Mensual and a start
                    // of 15/01/2025, the hint computed below ends on 15/02/2025.
                    NumeroRepeticiones = "1";
                    Duracion = TipoDuracion.NumeroPagos;
                    NumeroVecesVisible = true;
                }
                else if (DuracionSeleccionada.Key == 0)
                {
                    // Key 0 hides both inputs, so the periodicity step treats the duration as
                    // indefinite.
                    NumeroVecesVisible = FechaFinVisible = false;
                    Duracion = TipoDuracion.Indefinida;
                }
                else if (DuracionSeleccionada.Key == 2)
                {
                    // Key 2 selects end-date mode. Showing the end-date input hides the count
                    // input through its setter.
                    Duracion = TipoDuracion.Fecha;
                    FechaFinVisible = true;
                }
                else
                {
                    NumeroVecesVisible = FechaFinVisible = false;
                }

                CalcularFechaFinRepeticiones();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSeleccionarDuracionCommand(KeyValuePair<int, string> seleccion)
        {
            return true;
        }

        #endregion

        #region -- Propiedad FechaFinVisible

        /// <summary>
        /// Shows the end-date input. Its picker command can run only while this is true.
        /// </summary>
        private bool _FechaFinVisible;

        public bool FechaFinVisible
        {
            get => _FechaFinVisible;
            set
            {
                SetProperty(ref _FechaFinVisible, value);
                // The end date and the payment count are mutually exclusive inputs.
                if (value)
                {
                    NumeroVecesVisible = false;
                }

                SeleccionarFechaFinDuracionCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region -- Propiedad NumeroVecesVisible

        /// <summary>
        /// Shows the count input and re-evaluates the add and remove buttons.
        /// </summary>
        private bool _NumeroVecesVisible;

        public bool NumeroVecesVisible
        {
            get => _NumeroVecesVisible;
            set
            {
                SetProperty(ref _NumeroVecesVisible, value);
                if (value)
                {
                    FechaFinVisible = false;
                }

                AddNumeroRepeticionesCommand.RaiseCanExecuteChanged();
                RemoveNumeroRepeticionesCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region -- Propiedad _infoComision

        private string _infoComision;

        public string InfoComision
        {
            get => _infoComision;
            set => SetProperty(ref _infoComision, value);
        }

        #endregion

        #region -- Propiedad _NumeroRepeticiones

        /// <summary>
        /// The payment count as text. The add and remove commands keep it equal to the counter, and
        /// any other value assigned here is parsed into the counter by
        /// CanExecuteSiguientePeriodicidadDuracionCommand.
        /// </summary>
        private string _NumeroRepeticiones;

        public string NumeroRepeticiones
        {
            get => _NumeroRepeticiones;
            set
            {
                SetProperty(ref _NumeroRepeticiones, value);
                AddNumeroRepeticionesCommand.RaiseCanExecuteChanged();
                RemoveNumeroRepeticionesCommand.RaiseCanExecuteChanged();
                SiguientePeriodicidadDuracionCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region -- CalcularFechaFinRepeticiones

        /// <summary>
        /// Computes the end-date hint for count mode from FechaInicio, the periodicity and the
        /// counter. In every other mode it only hides the hint. It runs after each periodicity,
        /// duration and count change.
        /// </summary>
        private void CalcularFechaFinRepeticiones()
        {
            if (this.Duracion == TipoDuracion.NumeroPagos)
            {
                InfoVecesVisible = true;
                switch (this.Periodicidad)
                {
                    case TipoPeriodicidad.Mensual:
                        // ParseExact throws when FechaInicio is empty, for example when a duration
                        // is chosen before the first date. The calling commands catch the
                        // exception and pass it to HandleTalvotixError.
                        var tmpFecha = DateTime.ParseExact(FechaInicio, "dd/MM/yyyy",
                            CultureInfo.GetCultureInfo("es-ES"));
                        // Example for Mensual: 15/01/2025 with 3 payments gives 15/04/2025.
                        var fechaFin = tmpFecha.AddMonths(_contadorNumeroRepeticiones.Value);
                        InfoVeces = String.Format(GetLocalizedText("InfoVeces"), FechaInicio,
                            fechaFin.ToString("dd/MM/yyyy"));
                        break;
                    case TipoPeriodicidad.Bimensual:
                        var tmpFecha2 = DateTime.ParseExact(FechaInicio, "dd/MM/yyyy",
                            CultureInfo.GetCultureInfo("es-ES"));
                        // Example for Bimestral: 15/01/2025 with 3 payments gives 15/07/2025,
                        // which is 6 months later.
                        var fechaFin2 = tmpFecha2.AddMonths(_contadorNumeroRepeticiones.Value * 2);
                        InfoVeces = String.Format(GetLocalizedText("InfoVeces"), FechaInicio,
                            fechaFin2.ToString("dd/MM/yyyy"));
                        break;
                    case TipoPeriodicidad.Trimestral:
                        var tmpFecha3 = DateTime.ParseExact(FechaInicio, "dd/MM/yyyy",
                            CultureInfo.GetCultureInfo("es-ES"));
                        // Example for Trimestral: 3 payments add 9 months.
                        var fechaFin3 = tmpFecha3.AddMonths(_contadorNumeroRepeticiones.Value * 3);
                        InfoVeces = String.Format(GetLocalizedText("InfoVeces"), FechaInicio,
                            fechaFin3.ToString("dd/MM/yyyy"));
                        break;
                    case TipoPeriodicidad.Semestral:
                        var tmpFecha4 = DateTime.ParseExact(FechaInicio, "dd/MM/yyyy",
                            CultureInfo.GetCultureInfo("es-ES"));
                        // Example for Semestral: 2 payments add 12 months.
                        var fechaFin4 = tmpFecha4.AddMonths(_contadorNumeroRepeticiones.Value * 6);
                        InfoVeces = String.Format(GetLocalizedText("InfoVeces"), FechaInicio,
                            fechaFin4.ToString("dd/MM/yyyy"));
                        break;
                    case TipoPeriodicidad.Anual:
                        var tmpFecha5 = DateTime.ParseExact(FechaInicio, "dd/MM/yyyy",
                            CultureInfo.GetCultureInfo("es-ES"));
                        // Example for Anual: 2 payments add 2 years.
                        var fechaFin5 = tmpFecha5.AddYears(_contadorNumeroRepeticiones.Value);
                        InfoVeces = String.Format(GetLocalizedText("InfoVeces"), FechaInicio,
                            fechaFin5.ToString("dd/MM/yyyy"));
                        break;
                    case TipoPeriodicidad.Semanal:
                        var tmpFecha6 = DateTime.ParseExact(FechaInicio, "dd/MM/yyyy",
                            CultureInfo.GetCultureInfo("es-ES"));
                        // Example for Semanal: 4 payments add 28 days.
                        var fechaFin6 = tmpFecha6.AddDays(_contadorNumeroRepeticiones.Value * 7);
                        InfoVeces = String.Format(GetLocalizedText("InfoVeces"), FechaInicio,
                            fechaFin6.ToString("dd/MM/yyyy"));
                        break;
                    default:
                        // Any other periodicity hides the end-date hint rather than computing one.
                        InfoVecesVisible = false;
                        break;
                }
            }
            else
            {
                InfoVecesVisible = false;
            }
        }

        #endregion

        #region -- Command AddNumeroRepeticionesCommand --

        private IMvxAsyncCommand _addNumeroRepeticionesCommand;

        public IMvxAsyncCommand AddNumeroRepeticionesCommand =>
            _addNumeroRepeticionesCommand ?? (_addNumeroRepeticionesCommand =
                new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteAddNumeroRepeticionesCommand();
                    },
                    () => CanExecuteAddNumeroRepeticionesCommand()
                ));

        private async Task ExecuteAddNumeroRepeticionesCommand()
        {
            try
            {
                // No upper limit is enforced here. Counts above 98 are rejected later by
                // CanExecuteSiguientePeriodicidadDuracionCommand.
                _contadorNumeroRepeticiones++;
                // Keeps the text in step with the counter. Its setter re-evaluates both buttons
                // and the periodicity step.
                NumeroRepeticiones = _contadorNumeroRepeticiones.ToString();
                CalcularFechaFinRepeticiones();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteAddNumeroRepeticionesCommand()
        {
            return true;
        }

        #endregion

        #region -- Command RemoveNumeroRepeticionesCommand --

        private IMvxAsyncCommand _removeNumeroRepeticionesCommand;

        public IMvxAsyncCommand RemoveNumeroRepeticionesCommand =>
            _removeNumeroRepeticionesCommand ?? (_removeNumeroRepeticionesCommand =
                new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteRemoveNumeroRepeticionesCommand();
                    },
                    () => CanExecuteRemoveNumeroRepeticionesCommand()
                ));

        private async Task ExecuteRemoveNumeroRepeticionesCommand()
        {
            try
            {
                // CanExecuteRemoveNumeroRepeticionesCommand allows this only above one, so at the
                // lowest 2 becomes 1.
                _contadorNumeroRepeticiones--;
                NumeroRepeticiones = _contadorNumeroRepeticiones.ToString();
                CalcularFechaFinRepeticiones();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteRemoveNumeroRepeticionesCommand()
        {
            // The count cannot go below one payment.
            return _contadorNumeroRepeticiones > 1;
        }

        #endregion

        #region -- Propiedad _contadorNumeroRepeticiones

        /// <summary>
        /// Payment counter shared by the count buttons, the end-date hints and the confirmation
        /// arguments. Duration changes reset it to 1, and
        /// CanExecuteSiguientePeriodicidadDuracionCommand overwrites it either from the text or
        /// with 99.
        /// </summary>
        private int? _contadorNumeroRepeticiones = 1;

        #endregion

        #region -- Command SeleccionarFechaFinDuracionCommand--

        private IMvxAsyncCommand _seleccionarFechaFinDuracionCommand;

        public IMvxAsyncCommand SeleccionarFechaFinDuracionCommand => _seleccionarFechaFinDuracionCommand ?? (
            _seleccionarFechaFinDuracionCommand = new MvxAsyncCommand(
                async () => { await ExecuteSeleccionarFechaFinDuracionCommand(); },
                () => CanExecuteSeleccionarFechaFinDuracionCommand()
            ));

        /// <summary>
        /// Opens a date picker for the end date and writes the date, its text and the hint. The
        /// earliest day is the day after the first date, or now when there is no first date.
        /// </summary>
        private async Task ExecuteSeleccionarFechaFinDuracionCommand()
        {
            try
            {
                var fechaSeleccionada = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    MinimumDate = FechaPrimeraTransferencia?.AddDays(1) ?? DateTime.Now,
                    SelectedDate = FechaPrimeraTransferencia?.AddDays(1) ?? DateTime.Now,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });

                if (fechaSeleccionada.HasValue)
                {
                    FechaFin = fechaSeleccionada;
                    FechaFinStr = fechaSeleccionada.Value.ToString("dd/MM/yyyy").Replace(".", "").ToUpperInvariant();
                    // The hint uses the exact end date the user picked, with no periodicity
                    // calculation.
                    InfoVeces = String.Format(GetLocalizedText("InfoVeces"), FechaInicio, FechaFinStr);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteSeleccionarFechaFinDuracionCommand()
        {
            return FechaFinVisible;
        }

        #endregion

        #region -- Propiedad FechaFin

        /// <summary>
        /// The end date value, compared against FechaPrimeraTransferencia. It is cleared when the
        /// origin, the start date or the duration mode changes.
        /// </summary>
        private DateTime? _FechaFin;

        public DateTime? FechaFin
        {
            get => _FechaFin;
            set { SetProperty(ref _FechaFin, value); }
        }

        #endregion

        #region -- Propiedad FechaFinStr

        private string _FechaFinStr;

        /// <summary>
        /// The end date as text. An empty value disables the periodicity step in end-date mode.
        /// </summary>
        public string FechaFinStr
        {
            get => _FechaFinStr;
            set
            {
                SetProperty(ref _FechaFinStr, value);
                SiguientePeriodicidadDuracionCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region -- Propiedad PeriodicidadDuracion

        private string _PeriodicidadDuracion = string.Empty;

        /// <summary>
        /// Cleared by origin changes, duration changes, the hint entry and out-of-range counts.
        /// Each of these disables the save until the step is confirmed again.
        /// </summary>
        public string PeriodicidadDuracion
        {
            get => _PeriodicidadDuracion;
            set
            {
                SetProperty(ref _PeriodicidadDuracion, value);
                GuardarCambiosCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region -- Command SiguientePeriodicidadDuracionCommand --

        private IMvxAsyncCommand _siguientePeriodicidadDuracionCommand;

        public IMvxAsyncCommand SiguientePeriodicidadDuracionCommand =>
            _siguientePeriodicidadDuracionCommand ?? (_siguientePeriodicidadDuracionCommand =
                new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteSiguientePeriodicidadDuracionCommand();
                    },
                    () => CanExecuteSiguientePeriodicidadDuracionCommand()
                ));

        /// <summary>
        /// Builds the periodicity summary from whichever duration input is shown, closes the
        /// section and records step 4.
        /// </summary>
        private async Task ExecuteSiguientePeriodicidadDuracionCommand()
        {
            try
            {
                // The summary is built as "<periodicity> - <duration>", for example "Mensual - 3
                // veces" or "Anual - Hasta: 15/01/2027".
                string fechaPeriodicidadDuracion = "Indefinida";
                // When neither input is shown the Indefinida text stays. For example, Semanal with
                // 2 payments gives "Semanal - 2 veces".
                if (NumeroVecesVisible)
                {
                    fechaPeriodicidadDuracion = _contadorNumeroRepeticiones == 1
                        ? $"{_contadorNumeroRepeticiones} vez"
                        : $"{_contadorNumeroRepeticiones} veces";
                }
                else if (FechaFinVisible)
                {
                    fechaPeriodicidadDuracion = "Hasta: " + FechaFinStr;
                }

                // GuardarCambiosCommand requires this text to be non-empty, so it doubles as the
                // marker that the step was completed.
                PeriodicidadDuracion = $"{Periodicidad} - {fechaPeriodicidadDuracion}";
                // Only this section is closed. No other section opens after the last step.
                PeriodicidadExpanded = false;
                RegistrarSeleccionDePeriodicidad();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Validates the input of the current duration mode and requires that neither the
        /// periodicity nor the duration key is the -1 hint.
        /// </summary>
        private bool CanExecuteSiguientePeriodicidadDuracionCommand()
        {
            bool valido = false;
            if (NumeroVecesVisible)
            {
                valido = !string.IsNullOrWhiteSpace(NumeroRepeticiones);
                if (!string.IsNullOrWhiteSpace(NumeroRepeticiones))
                {
                    // This can-execute check has side effects. It overwrites the repetition
                    // counter with the typed value and clears PeriodicidadDuracion when the value
                    // is out of range. Text that is not a valid number counts as zero and is rejected.
                    _contadorNumeroRepeticiones = int.TryParse(NumeroRepeticiones, out var numero) ? numero : 0;
                    // The accepted range is 1 to 98 payments.
                    if (_contadorNumeroRepeticiones == 0 || _contadorNumeroRepeticiones > 98)
                    {
                        PeriodicidadDuracion = string.Empty;
                        valido = false;
                    }
                }
                else
                {
                    PeriodicidadDuracion = string.Empty;
                    _contadorNumeroRepeticiones = 1;
                    valido = false;
                }
            }
            else if (FechaFinVisible)
            {
                // In end-date mode, a start of 10/03/2025 with an end of 10/03/2025 is rejected
                // and 11/03/2025 is accepted. Without a first date, only the text is checked.
                valido = !string.IsNullOrEmpty(FechaFinStr);
                if (FechaPrimeraTransferencia.HasValue)
                {
                    if (FechaPrimeraTransferencia.HasValue)
                    {
                        // The end date must be strictly later than the start date. An equal date
                        // is rejected.
                        valido = FechaPrimeraTransferencia.HasValue && FechaFin.HasValue
                            ? (FechaPrimeraTransferencia.Value < FechaFin.Value)
                            : false;
                    }
                }
            }
            else if (Duracion == TipoDuracion.Indefinida)
            {
                valido = true;
                // With an indefinite duration the counter is forced to 99, one above the largest
                // count accepted for a fixed number of payments. NumeroRepeticiones is only sent
                // on when NumeroVecesVisible is true, so this value is not passed on.
                _contadorNumeroRepeticiones = 99;
            }

            // Key -1 is the Android hint entry. It never counts as a real selection.
            return PeriodicidadSeleccionada.Key != -1 && DuracionSeleccionada.Key != -1 && valido;
        }

        #endregion

        #region -- Propiedad _infoVeces --

        private string _infoVeces;

        public string InfoVeces
        {
            get => _infoVeces;
            set => SetProperty(ref _infoVeces, value);
        }

        #endregion

        #region -- Propiedad _infoVecesVisible --

        private bool _infoVecesVisible;

        public bool InfoVecesVisible
        {
            get => _infoVecesVisible;
            set => SetProperty(ref _infoVecesVisible, value);
        }

        #endregion

        #endregion

        #region -- Propiedad _guardarCambiosCommand --

        private IMvxAsyncCommand _guardarCambiosCommand;

        public IMvxAsyncCommand GuardarCambiosCommand =>
            _guardarCambiosCommand ?? (_guardarCambiosCommand =
                new MvxAsyncCommand(
                    async () => { await ExecuteGuardarCambiosCommand(); },
                    () => CanExecuteGuardarCambiosCommand()
                ));

        /// <summary>
        /// Runs the documentation request and then the anti-money-laundering request, one after the
        /// other. Depending on the results it opens the error screen, the documentation error
        /// screen or the confirmation screen.
        /// </summary>
        private async Task ExecuteGuardarCambiosCommand()
        {
            try
            {
                try
                {
                    // IsBusy covers both requests and the navigation that follows. The outer
                    // finally clears it on every path, including the return after a rejection.
                    IsBusy = true;
                    var transferenciasPeriodicasManager = Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>();
                    // The documentation request carries a one-item list with the current user's
                    // NICI.
                    var nicis = new List<string> { App.Usuario.NICI.ToString() };
                    var request = new ValidarDocumentacionAltaPeriodicaRequest { Nicis = nicis };
                    var response = await transferenciasPeriodicasManager.ValidarDocumentacionAltaPeriodica(request);
                    // The anti-money-laundering check runs after the documentation request has
                    // returned, but its rejection is handled first. A rejected transfer goes to
                    // the error screen even when documents are missing.
                    var res = await ControlBlanqueo();
                    if (res.Rejected)
                    {
                        await NavegacionError(false, true, res.RejectedMessage);
                        return;
                    }

                    // Missing documentation opens the dedicated creation error screen instead of
                    // the confirmation step.
                    if (response.EsErrorValidacionDocumentacion)
                    {
                        await _navigationService.Navigate<TransferenciasPeriodicasCrearErrorViewModel,
                            TransferenciasPeriodicasCrearErrorViewModelArgs>(
                            new TransferenciasPeriodicasCrearErrorViewModelArgs { FaltanDocumentos = true });
                    }
                    else
                    {
                        // Collects the confirmation arguments. The concept lookup finds a match
                        // because GuardarCambiosCommand's can-execute check rules out "0" and
                        // every other key in Conceptos came from _todosConceptosOriginales.
                        // NumeroRepeticiones and FechaFin are sent only for the mode whose input
                        // is shown.
                        TransferenciasPeriodicasCrearDetalleViewModelArgs parameters =
                            new TransferenciasPeriodicasCrearDetalleViewModelArgs
                            {
                                Beneficiario = new UsuarioBeneficiarioDto
                                {
                                    Iban = ProductoDestino.Iban,
                                    Nombre = ProductoDestino.NombreBeneficiario
                                },
                                Ordenante = GetUsuarioOrdenante(),
                                ConceptoSelector = _todosConceptosOriginales.First(k => k.Id == ConceptoSeleccionado.Key),
                                CuentaCargo = CuentaOrigenSeleccionada,
                                CuentaDestino = ProductoDestino,
                                Duracion = Duracion,
                                NumeroRepeticiones = NumeroVecesVisible ? _contadorNumeroRepeticiones : null,
                                FechaInicio = FechaPrimeraTransferencia.Value,
                                FechaFin = FechaFinVisible ? FechaFin : null,
                                Importe = new AmountViewModel(Importe.ToDouble(), "€"),
                                ConceptoUsuario = ConceptoUsuario,
                                Periodicidad = Periodicidad,
                                DuracionIndefinida = Duracion == TipoDuracion.Indefinida,
                                IbanCuentaSeleccionada = CuentaOrigenSeleccionada.Iban,
                                ResultVoP = _resultVoP
                            };
                        await _navigationService.Navigate<TransferenciasPeriodicasCrearDetalleViewModel,
                            TransferenciasPeriodicasCrearDetalleViewModelArgs>(parameters);
                    }
                }
                catch (Exception e)
                {
                    await HandleTalvotixError(e);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Builds the ordering user from the signed-in user and the origin IBAN for the
        /// verification and confirmation screens. CuentaOrigenSeleccionada must be set.
        /// </summary>
        private UsuarioOrdenanteDto GetUsuarioOrdenante()
        {
            return new UsuarioOrdenanteDto
            {
                Clalf = App.Usuario.Clalf,
                ClienteUsuario = App.Usuario.NombreCompleto,
                Iban = CuentaOrigenSeleccionada.Iban,
                NiciOrdenante = App.Usuario.NICI.ToString(),
                NombreCreador = App.Usuario.NombreCompleto,
                NombreOrdenante = App.Usuario.NombreCompleto,
                Nif = App.Usuario.NIF,
                UsuarioIBD = App.Usuario.CodigoUsuario
            };
        }

        /// <summary>
        /// Checks the duration input for the current mode, then requires an origin, a confirmed
        /// destination, a valid amount, both concept parts, a periodicity and the periodicity
        /// summary.
        /// </summary>
        private bool CanExecuteGuardarCambiosCommand()
        {
            bool valido = false;
            if (NumeroVecesVisible)
            {
                // A positive count is enough here. The 98 upper limit is checked only when the
                // periodicity step is confirmed.
                valido = !string.IsNullOrWhiteSpace(NumeroRepeticiones) && _contadorNumeroRepeticiones > 0;
            }
            else if (FechaFinVisible)
            {
                valido = !string.IsNullOrWhiteSpace(FechaFinStr);
                if (FechaPrimeraTransferencia.HasValue)
                {
                    if (FechaPrimeraTransferencia.HasValue)
                    {
                        // This is the same strict start-before-end rule as in
                        // CanExecuteSiguientePeriodicidadDuracionCommand.
                        valido = FechaPrimeraTransferencia.HasValue && FechaFin.HasValue
                            ? (FechaPrimeraTransferencia.Value < FechaFin.Value)
                            : false;
                    }
                }
            }
            else
            {
                // Indefinite duration, and the case with no mode chosen, always pass this part of
                // the check.
                valido = true;
            }

            // ValidarImporte runs here too, so every RaiseCanExecuteChanged on this command
            // re-parses the amount and refreshes ImporteError.
            return valido &&
                   CuentaOrigenSeleccionada != null && ProductoDestino != null &&
                   !string.IsNullOrEmpty(Importe) && ValidarImporte(Importe) &&
                   string.IsNullOrEmpty(ImporteError) &&
                   !string.IsNullOrEmpty(ConceptoUsuario) &&
                   ConceptoSeleccionado.Key != "0" &&
                   PeriodicidadSeleccionada.Key != -1 &&
                   !string.IsNullOrEmpty(PeriodicidadDuracion);
        }

        #endregion

        #region -- Propiedades _convertirTransferenciaAPeriodica --

        /// <summary>
        /// Set once in Initialize from the input. It selects the conversion path, which locks the
        /// origin and the destination.
        /// </summary>
        private bool _ConvertirTransferenciaAPeriodica;

        public bool ConvertirTransferenciaAPeriodica
        {
            get => _ConvertirTransferenciaAPeriodica;
            set => SetProperty(ref _ConvertirTransferenciaAPeriodica, value);
        }

        #endregion

        #region -- AdobeAnalytics --

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // No data layer is produced for the screen itself. Tracking is sent per step by the
            // Registrar methods.
            return null;
        }

        /// <summary>
        /// Records step 1 with the status iniciado. The later steps use en curso, and each step
        /// reads InputParameter only through null-conditional access.
        /// </summary>
        private void RegistrarSeleccionDeOrigen()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("transferencia", "1 seleccion cuenta", "", "", "", "")
                .WithProductName(CuentaOrigenSeleccionada?.Alias)
                .WithProcessStep("1")
                .WithProductType("cuentas")
                .WithProcessType("operativa cliente")
                .WithProcessName("transferencia periodica")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProcessStatus("iniciado")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(1, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// Records step 2 with the alias of the confirmed destination. It is called before the
        /// payee check.
        /// </summary>
        private void RegistrarSeleccionDeDestino()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("transferencia", "2 seleccion destino", "", "", "", "")
                .WithProductName(ProductoDestino?.Alias)
                .WithProcessStep("2")
                .WithProductType("cuentas")
                .WithProcessType("operativa cliente")
                .WithProcessName("transferencia periodica")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProcessStatus("en curso")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(2, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// Records step 3 when SiguienteCommand runs.
        /// </summary>
        private void RegistrarSeleccionDeImporte()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("transferencia", "3 importe concepto", "", "", "", "")
                .WithProductName(ProductoDestino?.Alias)
                .WithProcessStep("3")
                .WithProductType("cuentas")
                .WithProcessType("operativa cliente")
                .WithProcessName("transferencia periodica")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProcessStatus("en curso")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(3, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// Records step 4. The amount text is first stored in InputParameter.Flat so that it
        /// travels with the tracking data. Unlike the reads below, that assignment needs
        /// InputParameter and Flat to be non-null.
        /// </summary>
        private void RegistrarSeleccionDePeriodicidad()
        {
            // Compilamos la cantidad de dinero que se va a enviar
            InputParameter.Flat.ProcessQuantity = Importe;

            TrackState(new DataLayerBuilder()
                .WithSubsections("transferencia", "4 introducir periodicidad", "", "", "", "")
                .WithProductName(ProductoDestino?.Alias)
                .WithProcessStep("4")
                .WithProductType("cuentas")
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithProcessType("operativa cliente")
                .WithProcessName("transferencia periodica")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProcessStatus("en curso")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(4, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        #endregion
    }
}
