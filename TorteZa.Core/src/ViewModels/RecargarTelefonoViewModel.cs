/*
 * Runs the phone top-up step of a wizard in three stages: pick a card, pick a phone number, type
 * an amount. Initialize loads the operator list and agenda contacts in parallel, then loads the
 * cards, and may preselect a card passed in the arguments. Each stage opens its own expandable
 * section. Setters on earlier choices reset the later ones and tell the commands to re-query, so
 * ContinuarCommand is enabled only when card, operator, validated contact and amount all agree.
 * ContinuarCommand simulates the top-up with the service and opens the detail step, passing the
 * shared _flat analytics properties along.
 */
using TorteZa.Core.JaltatixManagers.AgendaMovil;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil;
using MvvmCross;
using MvvmCross.Commands;
using System.Globalization;
using System.Text.RegularExpressions;

namespace TorteZa.Core.ViewModels
{
    public class RecargarTelefonoViewModel : BaseReturnableWizardViewModel<RecargarTelefonoViewModelArgs>
    {
        #region Private_Members

        /// <summary>
        /// Analytics properties for the whole process. They come from the arguments or are built
        /// here. RegistrarInicioFlat fills in product and process names, and
        /// ExecuteContinuarCommand hands them to the detail step.
        /// </summary>
        private PropiedadesFlat _flat;

        private List<TarjetasItemViewModel> _tarjetas;

        private TarjetasItemViewModel _tarjetaSeleccionada;
        private IMvxAsyncCommand _siguienteTarjetaCommand;
        IMvxAsyncCommand<TarjetasItemViewModel> seleccionarTarjetaCommand;

        /// <summary>
        /// Maps operator code to display name. The code becomes CodigoOperadora and the name
        /// becomes NombreOperadora in the simulation request.
        /// </summary>
        private IDictionary<string, string> _operadoras;
        /// <summary>
        /// Nullable so that null can mean no operator chosen yet;
        /// CanExecuteSiguienteTelefonoCommand and CanExecuteContinuarCommand both test for it.
        /// </summary>
        private KeyValuePair<string, string>? _operadoraSeleccionada;
        private IMvxCommand<KeyValuePair<string, string>> _SeleccionarOperadoraCommand;

        private bool _tabAgendaSeleccionada;
        private bool _tabNuevoNumeroSeleccionada;
        private IMvxAsyncCommand _seleccionarTabAgendaCommand;
        private IMvxAsyncCommand _seleccionarTabNuevoNumeroCommand;
        private List<RecargarTelefonoAgendaItemViewModel> _contactosAgenda;
        private RecargarTelefonoAgendaItemViewModel _contactoAgendaSeleccionado;
        private IMvxAsyncCommand<RecargarTelefonoAgendaItemViewModel> _seleccionarContactoAgendaCommand;

        private string _telefono, _errorNumeroTelefono;
        private string _alias, _errorAlias;
        private bool _agregarAgenda;
        private IMvxAsyncCommand _agregarAgendaCommand;
        private IMvxAsyncCommand _siguienteTelefonoCommand;
        /// <summary>
        /// Set to true only by ExecuteSiguienteTelefonoCommand. Every setter that changes operator,
        /// contact, number or alias puts it back to false.
        /// </summary>
        private bool _contactoValidado;
        /// <summary>
        /// The validated name and number are stored apart from Alias and Telefono, and the request
        /// is built from them, so it carries the values that passed validation.
        /// </summary>
        private string _nombreContactoSeleccionado;
        private string _numeroContactoSeleccionado;

        /// <summary>
        /// Raw text as typed. importeTitulo holds the parsed amount, or null while the text is
        /// invalid or empty.
        /// </summary>
        private string importe;
        private AmountViewModel importeTitulo;
        private string _ImporteError;

        private bool _TarjetasExpanded;
        private bool _telefonoExpanded;
        private bool _ImporteExpanded;

        private IMvxAsyncCommand _continuarCommand;
        #endregion


        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {

                IsBusy = true;

                Title = GetLocalizedText("Title");
                // Without a Flat in the arguments, a fresh one is built with a fixed origin so the
                // analytics calls always have an object to write into.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat()
                {
                    ProcessOrigin = "todas las operativas"
                };

                // The card section opens first. Preselecting a card in LoadTarjetas then moves the
                // view on to the phone section through the expander setters.
                TarjetasExpanded = true;

                // The two loads run in sequence and share the catch. If LoadListados throws,
                // LoadTarjetas never runs, so neither the card list nor the no-cards alert
                // appears.
                await LoadListados();
                await LoadTarjetas();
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


        private async Task LoadListados()
        {
            var gestorTarjetasRecarga = Mvx.IoCProvider.Resolve<ITarjetasRecargaMovilManager>();
            // The task is started but not awaited here, so the operator request and the agenda
            // request are in flight at the same time.
            var operadorasTask = gestorTarjetasRecarga.ObtenerOperadorasTelefonicas();

            var agendaMovilManager = Mvx.IoCProvider.Resolve<IAgendaMovilManager>();
            var agendaTask = agendaMovilManager.ObtenerContactosAgendaMovil();

            // Both requests run in parallel; if either fails, WhenAll throws and neither list is
            // assigned.
            await Task.WhenAll([operadorasTask, agendaTask]);

            // Both tasks have already finished after WhenAll, so these awaits only unwrap the
            // results.
            ObtenerOperadorasTelefonicasResponse responseOperadoras = await operadorasTask;
            var responseAgenda = await agendaTask;

            var operadoras = new Dictionary<string, string>();
            // On Android the list starts with a "-1" placeholder entry;
            // CanExecuteSiguienteTelefonoCommand treats key "-1" as no operator selected.
            if (App.IsAndroid())
                operadoras.Add("-1", "Selecciona la operadora");

            foreach (var operadora in responseOperadoras.Operadoras)
            {
                // Dictionary.Add throws on a repeated code, so duplicate operator codes from the
                // service make loading fail and are handled by the catch in Initialize.
                operadoras.Add(operadora.CodigoOperadora, operadora.NombreOperadora);
            }
            Operadoras = operadoras;


            // Stays null unless the service returns at least one contact.
            List<RecargarTelefonoAgendaItemViewModel> contactosAgenda = null;
            if (responseAgenda.ListadoContacto != null && responseAgenda.ListadoContacto.Any())
            {
                contactosAgenda = new List<RecargarTelefonoAgendaItemViewModel>();
                foreach (var contacto in responseAgenda.ListadoContacto)
                {
                    contactosAgenda.Add(new RecargarTelefonoAgendaItemViewModel()
                    {
                        Numero = contacto.Telefono,
                        NombreContacto = contacto.NombreApellidos
                    });
                }
            }
            ContactosAgenda = contactosAgenda;

            // An empty agenda stays null rather than an empty list, so callers must null-check
            // ContactosAgenda as ExecuteSeleccionarTabNuevoNumeroCommand does.
            if (ContactosAgenda == null || !ContactosAgenda.Any())
                NoDataStr = GetLocalizedText("NoDataAgenda");
        }

        private async Task LoadTarjetas()
        {
            var _tarjetasManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();

            // Cards are mapped to item view models only when the raw list is non-empty. A null or
            // empty result at either stage leaves Tarjetas unset and falls through to the no-cards
            // check below.
            var misTarjetas = await _tarjetasManager.GetMisTarjetas(true);
            if (misTarjetas != null && misTarjetas.Any())
            {
                var tarjetasMapped = await _tarjetasManager.MappingTarjetas(misTarjetas.ToList());
                if (tarjetasMapped != null && tarjetasMapped.Any())
                {
                    this.Tarjetas = tarjetasMapped;

                    //Seleccionar la tarjeta recibida como parámetro
                    var tarjetaSeleccionada =
                    tarjetasMapped.Where(t => t.Numero == InputParameter?.NumeroTarjetaSeleccionada).FirstOrDefault();
                    if (tarjetaSeleccionada != null)
                    {
                        // Running both commands acts out a user tapping the card and then Next.
                        // The start of the process gets tracked, and the phone section opens on
                        // the agenda tab without any input from the user.
                        await SeleccionarTarjetaCommand.ExecuteAsync(tarjetaSeleccionada);
                        await SiguienteTarjetaCommand.ExecuteAsync();
                    }
                }
            }
            // With no cards the user is alerted and sent back to the root view, since no step of
            // the top-up can proceed.
            if (this.Tarjetas == null || !this.Tarjetas.Any())
            {
                // The button text is passed as a literal rather than a localized string, and the
                // title is left empty.
                await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("SinTarjetas"), "", "OK");
                await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
            }
        }

        #region Propiedades

        public List<TarjetasItemViewModel> Tarjetas
        {
            get { return _tarjetas; }
            set { SetProperty(ref _tarjetas, value); }
        }

        public TarjetasItemViewModel TarjetaSeleccionada
        {
            get => _tarjetaSeleccionada; set
            {
                // Everything after SetProperty runs even when the same card is assigned again, so
                // the amount is always reset here.
                SetProperty(ref _tarjetaSeleccionada, value);
                // Changing the card clears the amount and its error, so a new card always requires
                // the amount to be entered again.
                Importe = string.Empty;
                // Cleared explicitly because setting Importe to empty makes ValidarImporte return
                // at its first check, before it writes ImporteError.
                ImporteError = string.Empty;
                SiguienteTarjetaCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand SiguienteTarjetaCommand => _siguienteTarjetaCommand ??= new MvxAsyncCommand(async () => await ExecuteSiguienteTarjetaCommand(), CanExecuteSiguienteTarjetaCommand);

        private async Task ExecuteSiguienteTarjetaCommand()
        {
            try
            {
                // Opening the phone section collapses the card and amount sections. Selecting the
                // agenda tab clears the new-number tab, but unlike SeleccionarTabAgendaCommand it
                // leaves any typed number and alias in place.
                TelefonoExpanded = true;
                TabAgendaSeleccionada = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSiguienteTarjetaCommand() => TarjetaSeleccionada != null;


        public IMvxAsyncCommand<TarjetasItemViewModel> SeleccionarTarjetaCommand => seleccionarTarjetaCommand ??= new MvxAsyncCommand<TarjetasItemViewModel>(async (tarjeta) => await ExecuteSeleccionarTarjetaCommand(tarjeta), CanExecuteSeleccionarTarjetaCommand);

        private async Task ExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
        {
            try
            {
                // Reselecting the current card does nothing, which also keeps the start of the
                // process from being tracked twice.
                if (TarjetaSeleccionada != tarjeta)
                {

                    // Selection marks are matched by Numero, so exactly the cards whose number
                    // equals the tapped card's number show as selected.
                    foreach (var opcion in Tarjetas)
                    {
                        opcion.Seleccionada = opcion.Numero == tarjeta.Numero;
                    }
                    // Marks the passed instance even if it is not an element of Tarjetas, so the
                    // tapped item always shows as selected.
                    tarjeta.Seleccionada = true;
                    TarjetaSeleccionada = tarjeta;

                    // Tracks the start of the process each time a different card is chosen, using
                    // that card's name as the product.
                    RegistrarInicioFlat();

                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }

        }
        /// <summary>
        /// Disables the command for a null argument, so ExecuteSeleccionarTarjetaCommand never sees
        /// a null card.
        /// </summary>
        private bool CanExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta) => tarjeta != null;
        #region Telefono

        public IDictionary<string, string> Operadoras
        {
            get => _operadoras;
            set => SetProperty(ref _operadoras, value);
        }

        public KeyValuePair<string, string>? OperadoraSeleccionada
        {
            get => _operadoraSeleccionada; set
            {
                SetProperty(ref _operadoraSeleccionada, value);
                // Any change to operator, contact, number or alias drops the validation, so
                // Continuar stays disabled until SiguienteTelefono is run again for the new data.
                ContactoValidado = false;
                NombreContactoSeleccionado = string.Empty;
                NumeroContactoSeleccionado = string.Empty;
                SiguienteTelefonoCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// A synchronous command, unlike the others here; it only forwards the chosen pair to
        /// OperadoraSeleccionada.
        /// </summary>
        public IMvxCommand<KeyValuePair<string, string>> SeleccionarOperadoraCommand => _SeleccionarOperadoraCommand ?? (_SeleccionarOperadoraCommand = new MvxCommand<KeyValuePair<string, string>>(operadora => ExecuteSeleccionarOperadoraCommand(operadora)));

        private void ExecuteSeleccionarOperadoraCommand(KeyValuePair<string, string> operadora)
        {
            OperadoraSeleccionada = operadora;
        }

        public bool TabAgendaSeleccionada
        {
            get => _tabAgendaSeleccionada;
            set
            {
                SetProperty(ref _tabAgendaSeleccionada, value);
                // The two tabs are mutually exclusive; setting one true clears the other, and
                // setting one false leaves both false.
                if (value)
                    TabNuevoNumeroSeleccionada = false;
            }
        }

        public bool TabNuevoNumeroSeleccionada
        {
            get => _tabNuevoNumeroSeleccionada;
            set
            {
                SetProperty(ref _tabNuevoNumeroSeleccionada, value);
                if (value)
                    TabAgendaSeleccionada = false;
            }
        }

        public IMvxAsyncCommand SeleccionarTabAgendaCommand => _seleccionarTabAgendaCommand ??= new MvxAsyncCommand(async () => await ExecuteSeleccionarTabAgendaCommand(), CanExecuteSeleccionarTabAgendaCommand);

        private async Task ExecuteSeleccionarTabAgendaCommand()
        {
            try
            {
                // TabAgendaSeleccionada is set before the fields are cleared. Clearing Telefono
                // and Alias goes through their setters, which also drop any earlier validation.
                TabAgendaSeleccionada = true;
                // Switching to the agenda tab clears the typed number, alias and the
                // save-to-agenda flag so they are not sent with an agenda contact.
                Telefono = string.Empty;
                Alias = string.Empty;
                AgregarAgenda = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarTabAgendaCommand() => true;

        public IMvxAsyncCommand SeleccionarTabNuevoNumeroCommand => _seleccionarTabNuevoNumeroCommand ??= new MvxAsyncCommand(async () => await ExecuteSeleccionarTabNuevoNumeroCommand(), CanExecuteSeleccionarTabNuevoNumeroCommand);

        private async Task ExecuteSeleccionarTabNuevoNumeroCommand()
        {
            try
            {
                TabNuevoNumeroSeleccionada = true;
                // Uses ?. because ContactosAgenda is null when the agenda had no contacts.
                ContactosAgenda?.ForEach(c => c.Seleccionado = false);
                // Assigning null runs the setter, which drops validation and clears the validated
                // name and number.
                ContactoAgendaSeleccionado = null;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarTabNuevoNumeroCommand() => true;

        public List<RecargarTelefonoAgendaItemViewModel> ContactosAgenda
        {
            get => _contactosAgenda;
            set => SetProperty(ref _contactosAgenda, value);
        }

        public RecargarTelefonoAgendaItemViewModel ContactoAgendaSeleccionado
        {
            get => _contactoAgendaSeleccionado; set
            {
                SetProperty(ref _contactoAgendaSeleccionado, value);
                ContactoValidado = false;
                NombreContactoSeleccionado = string.Empty;
                NumeroContactoSeleccionado = string.Empty;
                SiguienteTelefonoCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand<RecargarTelefonoAgendaItemViewModel> SeleccionarContactoAgendaCommand => _seleccionarContactoAgendaCommand ??= new MvxAsyncCommand<RecargarTelefonoAgendaItemViewModel>(async (contacto) => await ExecuteSeleccionarContactoAgendaCommand(contacto), (contacto) => CanExecuteSeleccionarContactoAgendaCommand());

        private async Task ExecuteSeleccionarContactoAgendaCommand(RecargarTelefonoAgendaItemViewModel contacto)
        {
            try
            {
                // Clears every mark before setting the tapped one, so only one contact shows as
                // selected.
                foreach (var contactoAux in ContactosAgenda)
                    contactoAux.Seleccionado = false;
                contacto.Seleccionado = true;
                // The setter runs its reset even when the same contact is tapped again, so a
                // contact already validated has to pass SiguienteTelefonoCommand once more.
                ContactoAgendaSeleccionado = contacto;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarContactoAgendaCommand() => true;

        public string Telefono
        {
            get => _telefono; set
            {
                // ContinuarCommand is not raised here directly. The ContactoValidado setter below
                // raises it when validation is dropped.
                SetProperty(ref _telefono, value);
                ContactoValidado = false;
                NombreContactoSeleccionado = string.Empty;
                NumeroContactoSeleccionado = string.Empty;
                SiguienteTelefonoCommand.RaiseCanExecuteChanged();
            }
        }

        public string ErrorNumeroTelefono
        {
            get => _errorNumeroTelefono;
            set => SetProperty(ref _errorNumeroTelefono, value);
        }

        public string Alias
        {
            get => _alias; set
            {
                SetProperty(ref _alias, value);
                ContactoValidado = false;
                NombreContactoSeleccionado = string.Empty;
                NumeroContactoSeleccionado = string.Empty;
                SiguienteTelefonoCommand.RaiseCanExecuteChanged();
            }
        }

        public string ErrorAlias
        {
            get => _errorAlias;
            set => SetProperty(ref _errorAlias, value);
        }

        /// <summary>
        /// Read as GuardarContacto when the simulation request is built, and reset to false by
        /// SeleccionarTabAgendaCommand.
        /// </summary>
        public bool AgregarAgenda
        {
            get => _agregarAgenda;
            set => SetProperty(ref _agregarAgenda, value);
        }

        public IMvxAsyncCommand AgregarAgendaCommand => _agregarAgendaCommand ??= new MvxAsyncCommand(async () => await ExecuteAgregarAgendaCommand(), CanExecuteAgregarAgendaCommand);

        private async Task ExecuteAgregarAgendaCommand()
        {
            try
            {
                // The command toggles: when already on it simply switches off, otherwise it asks
                // for confirmation and stores the answer.
                if (AgregarAgenda)
                {
                    //Quitarlo si se ha venido del popup
                    AgregarAgenda = !AgregarAgenda;
                    return;
                }

                // The message puts alias and number into the localized text as one value, for
                // example "Ana - 612345678". The flag becomes true only if the user confirms.
                AgregarAgenda = await _navigationService.ShowConfirmationDialogAsync(
                $"{string.Format(GetLocalizedText("SeAnadira"), Alias + " - " + Telefono)}",
                GetLocalizedText("QuieresAnadir"), GetLocalizedText("Anadir"),
                imageSource: "ic_info_nodata", okButtonStyle: ConfirmationButtonStyle.Azul, cancelButtonStyle: ConfirmationButtonStyle.Blanco,
                textMensajeAligment: TextMensajeAligment.Left);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteAgregarAgendaCommand() => true;

        public IMvxAsyncCommand SiguienteTelefonoCommand => _siguienteTelefonoCommand ??= new MvxAsyncCommand(async () => await ExecuteSiguienteTelefonoCommand(), CanExecuteSiguienteTelefonoCommand);

        private async Task ExecuteSiguienteTelefonoCommand()
        {
            try
            {

                // An agenda contact needs no format check; a typed number must match the pattern
                // and have a non-empty alias before the amount step opens.
                if (TabAgendaSeleccionada && ContactoAgendaSeleccionado != null)
                {
                    ContactoValidado = true;
                    NombreContactoSeleccionado = ContactoAgendaSeleccionado.NombreContacto;
                    NumeroContactoSeleccionado = ContactoAgendaSeleccionado.Numero;
                    ImporteExpanded = true;
                    return;
                }

                // Both checks always run, so a wrong number and an empty alias are reported
                // together rather than one at a time.
                if (!ValidarNumeroTeléfono(Telefono))
                    ErrorNumeroTelefono = GetLocalizedText("ErrorNumeroTelefono");
                else
                    ErrorNumeroTelefono = string.Empty;

                if (string.IsNullOrEmpty(Alias))
                    ErrorAlias = GetLocalizedText("ErrorAgenda");
                else
                    ErrorAlias = string.Empty;

                // Only when both error texts are empty are the typed values copied as the
                // validated contact and the amount section opened.
                if (string.IsNullOrEmpty(ErrorNumeroTelefono) && string.IsNullOrEmpty(ErrorAlias))
                {
                    ContactoValidado = true;
                    NombreContactoSeleccionado = Alias;
                    NumeroContactoSeleccionado = Telefono;
                    ImporteExpanded = true;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteSiguienteTelefonoCommand()
        {
            // With no operator chosen the command is disabled, and on Android the placeholder
            // counts as none. For example, key "-1" with a typed number and alias still returns
            // false.
            if (OperadoraSeleccionada != null)
            {
                // Besides a real operator, either an agenda contact or both number and alias must
                // be present; the format of the number is only checked when the command runs.
                if (OperadoraSeleccionada.Value.Key != "-1")
                    return ContactoAgendaSeleccionado != null || (!string.IsNullOrEmpty(Telefono) && !string.IsNullOrEmpty(Alias));
            }
            return false;
        }

        private bool ValidarNumeroTeléfono(string numTelefono)
        {
            if (string.IsNullOrEmpty(numTelefono))
                return false;
            // Accepts exactly nine digits starting with 6 or 7, for example "612345678"; \Z also
            // allows a trailing newline.
            var regexPattern = @"\A(6|7)[0-9]{8}\Z";
            // The pattern is compiled on each call; the command validates only when the user taps,
            // so this runs rarely.
            var regex = new Regex(regexPattern);
            return regex.IsMatch(Telefono);
        }

        public bool ContactoValidado
        {
            get => _contactoValidado;
            set
            {
                // Every change, including resetting to false, makes Continue re-query, so editing
                // the contact disables it at once.
                SetProperty(ref _contactoValidado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string NombreContactoSeleccionado
        {
            get => _nombreContactoSeleccionado;
            set => SetProperty(ref _nombreContactoSeleccionado, value);
        }

        public string NumeroContactoSeleccionado
        {
            get => _numeroContactoSeleccionado;
            set => SetProperty(ref _numeroContactoSeleccionado, value);
        }
        #endregion  Telefono

        #region Importe

        public string Importe
        {
            get { return importe; }
            set
            {
                // Valid text is parsed with the same dot-to-comma swap ValidarImporte applies. For
                // example, "12.5" becomes "12,5" and yields an AmountViewModel of 12.5 with the
                // euro symbol. "200" fails validation, so ImporteTitulo becomes null and the
                // maximum-amount message is shown.
                SetProperty(ref importe, value);
                // Fail Fast for empty or bad formed string
                if (ValidarImporte(value))
                    ImporteTitulo = new AmountViewModel(double.Parse(value.Replace(".", ","), NumberStyles.AllowDecimalPoint, CultureInfo.CreateSpecificCulture("es-ES")), "€");
                else
                    ImporteTitulo = null;
            }
        }

        public AmountViewModel ImporteTitulo
        {
            get { return importeTitulo; }
            set
            {
                // Setting null after a bad amount re-queries Continue, which disables it until a
                // valid amount is typed.
                SetProperty(ref importeTitulo, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        public string ImporteError
        {
            get => _ImporteError;
            set => SetProperty(ref _ImporteError, value);
        }

        /// <summary>
        /// Validates the typed amount and, as a side effect, always sets ImporteError, so it must
        /// not be called just to test a value without updating the screen.
        /// </summary>
        private Boolean ValidarImporte(string value)
        {
            // Returns before ImporteError is written, so an empty amount keeps whatever message
            // was shown before.
            if (string.IsNullOrEmpty(value))
                return false;

            // Dots are turned into commas so that "12.5" and "12,5" both parse with the Spanish
            // decimal comma; "12.5" becomes "12,5" and TryParse reads it as 12.5.
            value = value.Replace(".", ",");
            // For es-ES the decimal separator is the comma and the group separator is the dot.
            // These feed the pattern below.
            CultureInfo cultInfo = new CultureInfo("es-ES");
            string decimalSeparator = cultInfo.NumberFormat.NumberDecimalSeparator;
            string groupSeparator = cultInfo.NumberFormat.NumberGroupSeparator;
            // The group-separator branch accepts "1.234,56" only before the dot swap; after line
            // 549 every dot is a comma, so input "1.234,5" becomes "1,234,5" and fails the match,
            // while "12,5" and "12.5" both pass.
            Regex checkMoney =
            new Regex(@"^\(?\s*\(?(((\d{1,3}((\" + groupSeparator + @"\d{3})*|\d*))?(\" + decimalSeparator + @"\d{1,2})?)|((\d{1,3}((\" + groupSeparator + @"\d{3})*|\d*))(\" + decimalSeparator + @"\d{0,2})?))\)?$");

            Match match = checkMoney.Match(value);
            // Both the pattern match and TryParse must succeed; NumberStyles.AllowDecimalPoint
            // rejects group separators and signs, so a value such as "1,234,5" fails here even
            // when it would otherwise parse.
            var res = double.TryParse(value, NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.CreateSpecificCulture("es-ES"), out double valueConv);
            if (match.Success && res)
            {
                // Bounds are inclusive: 5 and 150 are accepted, 4,99 and 150,01 are rejected with
                // their own messages, and any other failure reports "Importe no válido".
                if (valueConv > 150)
                    ImporteError = "El importe supera el máximo permitido";
                else if (valueConv < 5)
                    ImporteError = "El importe mínimo permitido es 5 euros";
                else
                {
                    // Example: "150" parses to 150, is not above 150 and not below 5, so the error
                    // is cleared and the amount accepted.
                    ImporteError = string.Empty;
                    return true;
                }
            }
            else
                ImporteError = "Importe no válido";

            return false;
        }
        #endregion Importe


        #region Expander
        public bool TarjetasExpanded
        {
            get { return _TarjetasExpanded; }
            set
            {
                // Opening the card section collapses phone and amount, since the expanders open
                // one at a time.
                SetProperty(ref _TarjetasExpanded, value);
                // Only one section is expanded at a time; opening one collapses the other two,
                // while collapsing one leaves the rest as they are.
                if (value)
                    TelefonoExpanded = ImporteExpanded = false;
            }
        }

        public bool TelefonoExpanded
        {
            get => _telefonoExpanded; set
            {
                // Opening the phone section from SiguienteTarjetaCommand is what collapses the
                // card list after a card is chosen.
                SetProperty(ref _telefonoExpanded, value);
                if (value)
                    TarjetasExpanded = ImporteExpanded = false;
            }
        }

        public bool ImporteExpanded
        {
            get { return _ImporteExpanded; }
            set
            {
                // Opened by ExecuteSiguienteTelefonoCommand once a contact is validated, which
                // also collapses the phone section.
                SetProperty(ref _ImporteExpanded, value);
                if (value)
                    TarjetasExpanded = TelefonoExpanded = false;
            }
        }

        #endregion Expander

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), CanExecuteContinuarCommand);

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;

                // CanExecuteContinuarCommand guarantees the card, operator, validated contact and
                // amount are set before these values are read.
                var simularOperacionRecargaMovilTarjetaRequest = new SimularOperacionRecargaMovilTarjetaRequest()
                {
                    CodigoOperadora = OperadoraSeleccionada.Value.Key,
                    NombreOperadora = OperadoraSeleccionada.Value.Value,
                    GuardarContacto = AgregarAgenda,
                    Importe = Convert.ToDecimal(ImporteTitulo.AmountValue),
                    NombreApellidos = NombreContactoSeleccionado,
                    Telefono = NumeroContactoSeleccionado,
                    NombreTarjeta = TarjetaSeleccionada.Nombre,
                    PanTarjeta = TarjetaSeleccionada.Numero,
                    TipoTarjeta = TarjetaSeleccionada.Tipo.ToString(),
                    NombreCreador = App.Usuario.NombreCompleto
                };

                var manager = Mvx.IoCProvider.Resolve<ITarjetasRecargaMovilManager>();
                // The confirmation step receives the operation id returned by the simulation; if
                // the simulation throws, no navigation happens.
                var simularOperacionRecargaMovilTarjetaResponse = await manager.SimularOperacionRecargaMovilTarjeta(simularOperacionRecargaMovilTarjetaRequest);

                var detalleArgs = new RecargarTelefonoDetalleViewModelArgs()
                {
                    TarjetaOrigen = TarjetaSeleccionada,
                    IdOperacion = simularOperacionRecargaMovilTarjetaResponse.IdOperacion,
                    NombreContacto = NombreContactoSeleccionado,
                    NumeroContacto = NumeroContactoSeleccionado,
                    NombreOperadora = OperadoraSeleccionada.Value.Value,
                    Importe = ImporteTitulo,
                    Flat = _flat
                };

                await _navigationService.Navigate<RecargarTelefonoDetalleViewModel, RecargarTelefonoDetalleViewModelArgs>(detalleArgs);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            // Continuing requires a card, a validated contact, an amount above zero and an
            // operator, matching the fields read in ExecuteContinuarCommand.
            return TarjetaSeleccionada != null &&
                    ContactoValidado &&
                    ImporteTitulo != null && ImporteTitulo.Amount > 0 &&
                    OperadoraSeleccionada != null;
        }

        #endregion Propiedades

        #region OVERRIDES
        public override Dictionary<string, string> GenerarDataLayer()
        {
            // No data layer is built for this screen. The only tracking here is the start event
            // sent by RegistrarInicioFlat.
            return null;
        }



        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        private void RegistrarInicioFlat()
        {
            // Stores the card name and process name in _flat before tracking, so the event and the
            // data passed to the detail step hold the same values.
            _flat.ProductName = TarjetaSeleccionada?.Nombre;
            _flat.ProcessName = "recarga telefono";
            // Step 1 with status "iniciado" marks the start of the process. It is sent again
            // whenever a different card is chosen, with the product code left empty.
            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", "recarga telefono", "1 inicio", "", "", "")
                .WithProductType("tarjetas")
                .WithProductCode("")
                .WithProductName(_flat?.ProductName)
                .WithProcessStep("1")
                .WithProcessType("operativa cliente")
                .WithProcessStatus("iniciado")
                .WithProcessName(_flat?.ProcessName)
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithTransactionID(_flat?.TransactionId)
                .WithEvent(1, _flat?.TransactionId)
                .Build());
        }

        #endregion

    }
}
