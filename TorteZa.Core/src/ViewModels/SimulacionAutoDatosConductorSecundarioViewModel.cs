/*
 * Collects the second driver's data for an auto insurance simulation: ID document, birth country,
 * licence type, licence date and birth date. Initialize loads the country and licence-type
 * catalogs concurrently, then prefills the form from the second entry of the simulation's driver
 * list. Each setter that feeds the continue check raises CanExecuteChanged on ContinuarCommand, so
 * the continue action becomes available only once every required field is filled. On continue, a
 * new Conductor is written into position 1 of the driver list, and the shared insurance data is
 * passed to the next wizard step. Errors in loading and commands go to HandleTalvotixError.
 */
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using MvvmCross;
using MvvmCross.Commands;
using System.Collections.ObjectModel;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the shared insurance data object across wizard steps; this screen reads it to
    /// prefill and writes the second driver back into it.
    /// </summary>
    public class SimulacionAutoDatosConductorSecundarioViewModelArgs : BaseViewModelArgs
    {
        public DatosSeguroAutoItemViewModel DatosSeguroAuto { get; set; }
    }

    public class SimulacionAutoDatosConductorSecundarioViewModel : BaseReturnableWizardViewModel<SimulacionAutoDatosConductorSecundarioViewModelArgs>
    {
        
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        private string _DocumentoIdentificacion;
        private IDictionary<string, string> _paises;
        /// <summary>
        /// Nullable so that null can mean "nothing chosen"; CanExecuteContinuarCommand requires
        /// both the country and the licence type selections to be non-null.
        /// </summary>
        private KeyValuePair<string, string>? _paisOrigenSeleccionado;
        private IMvxCommand<KeyValuePair<string, string>> _seleccionarPaisNacimientoCommand;
        private IDictionary<string, string> _tiposCarnet;
        private KeyValuePair<string, string>? _tipoCarnetSeleccionado;
        private IMvxAsyncCommand<KeyValuePair<string, string>> _seleccionarTipoCarnetCommand;
        private DateTime? _fechaCarnet;
        /// <summary>
        /// The continue check tests these text fields, not the DateTime fields; every shown code
        /// path sets the text and the date together.
        /// </summary>
        private string _fechaCarnetStr;
        private IMvxAsyncCommand _seleccionarFechaCommand;
        private DateTime? _fechaNacimiento;
        private string _fechaNacimientoStr;
        private IMvxAsyncCommand _seleccionarFechaNacimientoCommand;
        private IMvxAsyncCommand _continuarCommand;

        public SimulacionAutoDatosConductorSecundarioViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // IsBusy is cleared in the finally block, so a failed catalog load still releases
                // the busy state after the error is handled.
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                await LoadInfo();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadInfo()
        {

            // The manager is resolved from the IoC container each time the catalogs load rather
            // than held in a field.
            ISegurosAutoManager _segurosAutoManager = Mvx.IoCProvider.Resolve<ISegurosAutoManager>();

            // Both requests start before either is awaited, so they run concurrently; after
            // WhenAll, the awaits below only read results that are already complete.
            var _paisesTask = _segurosAutoManager.GetPaises();
            var _tiposCarnetTask = _segurosAutoManager.GetTiposCarnet();

            await Task.WhenAll(_paisesTask, _tiposCarnetTask);

            var responsePaises = await _paisesTask;
            var responseTiposCarnet = await _tiposCarnetTask;

            // The catalogs must be assigned before PrecargarDatos, because it looks up the saved
            // country and licence type among their keys.
            TiposCarnet = responseTiposCarnet;
            Paises = responsePaises;

            PrecargarDatos();
        }

        private void PrecargarDatos()
        {
            // The second driver is the element at index 1; with fewer than two entries, nothing is
            // prefilled except the default country.
            var conductores = InputParameter?.DatosSeguroAuto?.Simulacion?.Conductores;
            if (conductores != null && conductores.Any() && conductores.Count() > 1 && conductores.ElementAt(1) != null)
            {

                Conductor conductorSecundario = conductores.ElementAt(1);
                if (conductorSecundario != null)
                {
                    DocumentoIdentificacion = conductorSecundario.Nif;

                    // DateTime.MinValue is treated as an unset date, so the field is left empty
                    // and the user must pick one before continuing.
                    if (conductorSecundario.FechaCarnet != DateTime.MinValue)
                    {
                        FechaCarnet = conductorSecundario.FechaCarnet;
                        FechaCarnetStr = FechaCarnet.Value.ToString("dd/MM/yyyy");
                    }

                    if (conductorSecundario.FechaNacimiento != DateTime.MinValue)
                    {
                        FechaNacimiento = conductorSecundario.FechaNacimiento;
                        FechaNacimientoStr = FechaNacimiento.Value.ToString("dd/MM/yyyy");
                    }


                    // The saved country is used only if it is a key in the loaded catalog;
                    // otherwise the entry with key "724" is selected instead.
                    if (conductorSecundario.Pais != null && Paises != null && Paises.Keys.Contains(conductorSecundario.Pais))
                    {
                        PaisOrigenSeleccionado = Paises.Where(p => p.Key == conductorSecundario.Pais).FirstOrDefault();
                    }
                    else
                    {
                        PaisOrigenSeleccionado = Paises?.Where(p => p.Key == "724").FirstOrDefault();
                    }

                    // The licence type is an int but the catalog keys are strings, so it is
                    // matched through ToString. For example, TipoCarnet 2 selects key "2" only if
                    // that key exists, while 0 or a negative value leaves no type selected.
                    if (conductorSecundario.TipoCarnet > 0 && TiposCarnet != null)
                    {
                        if (TiposCarnet.Keys.Contains(conductorSecundario.TipoCarnet.ToString()))
                        {
                            TipoCarnetSeleccionado = TiposCarnet.Where(t => t.Key == conductorSecundario.TipoCarnet.ToString()).FirstOrDefault();
                        }
                    }
                }
            }
            else
            {
                PaisOrigenSeleccionado = Paises?.Where(p => p.Key == "724").FirstOrDefault();
            }
        }

        public string DocumentoIdentificacion
        {
            get { return _DocumentoIdentificacion; }
            set
            {
                SetProperty(ref _DocumentoIdentificacion, value);
                // Every setter that affects the continue check re-raises CanExecuteChanged, so a
                // bound button refreshes its enabled state as the user types or picks values.
                ContinuarCommand?.RaiseCanExecuteChanged();
            }
        }

        public IDictionary<string, string> Paises
        {
            get { return _paises; }
            private set
            {
                SetProperty(ref _paises, value);
            }
        }

        public KeyValuePair<string, string>? PaisOrigenSeleccionado
        {
            get { return _paisOrigenSeleccionado; }
            set
            {
                SetProperty(ref _paisOrigenSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand<KeyValuePair<string, string>> SeleccionarPaisNacimientoCommand
        {
            get
            {
                // The command is created on first access and cached in its field, so bindings
                // always receive the same instance.
                _seleccionarPaisNacimientoCommand = _seleccionarPaisNacimientoCommand ?? new MvxCommand<KeyValuePair<string, string>>(key => ExecuteSeleccionarPaisNacimientoCommand(key), key => CanExecuteSeleccionarPaisNacimientoCommand(key));
                return _seleccionarPaisNacimientoCommand;
            }
        }

        private void ExecuteSeleccionarPaisNacimientoCommand(KeyValuePair<string, string> opcion)
        {
            PaisOrigenSeleccionado = opcion;
        }

        private bool CanExecuteSeleccionarPaisNacimientoCommand(KeyValuePair<string, string> opcion)
        {
            // Rejects a default pair, whose key is null, so an empty selection cannot overwrite
            // the chosen country.
            return opcion.Key != null;
        }

        public IDictionary<string, string> TiposCarnet
        {
            get { return _tiposCarnet; }
            set
            {
                SetProperty(ref _tiposCarnet, value);
            }
        }

        public KeyValuePair<string, string>? TipoCarnetSeleccionado
        {
            get { return _tipoCarnetSeleccionado; }
            set
            {
                SetProperty(ref _tipoCarnetSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand<KeyValuePair<string, string>> SeleccionarTipoCarnetCommand
        {
            get
            {
                _seleccionarTipoCarnetCommand = _seleccionarTipoCarnetCommand ?? new MvxAsyncCommand<KeyValuePair<string, string>>(async tipoCarnet => await ExecuteSeleccionarTipoCarnetCommand(tipoCarnet), tipoCarnet => CanExecuteSeleccionarTipoCarnetCommand());
                return _seleccionarTipoCarnetCommand;
            }
        }

        private async Task ExecuteSeleccionarTipoCarnetCommand(KeyValuePair<string, string> tipoCarnet)
        {
            try
            {
                TipoCarnetSeleccionado = tipoCarnet;
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false);
            }
        }

        private bool CanExecuteSeleccionarTipoCarnetCommand()
        {
            return true;
        }

        public DateTime? FechaCarnet
        {
            get { return _fechaCarnet; }
            set
            {
                SetProperty(ref _fechaCarnet, value);
            }
        }

        public string FechaCarnetStr
        {
            get { return _fechaCarnetStr; }
            set
            {
                SetProperty(ref _fechaCarnetStr, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand SeleccionarFechaCommand
        {
            get
            {
                _seleccionarFechaCommand = _seleccionarFechaCommand ?? new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaCommand(), () => CanExecuteSeleccionarFechaCommand());
                return _seleccionarFechaCommand;
            }
        }

        private async Task ExecuteSeleccionarFechaCommand()
        {
            try
            {
                // Opens a cancellable picker that starts at the current licence date or today,
                // with today as the latest date allowed. Cancelling yields null, which leaves both
                // values unchanged.
                DateTime? fechaSeleccionada = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    SelectedDate = FechaCarnet ?? DateTime.Now,
                    MaximumDate = DateTime.Now,
                });

                if (fechaSeleccionada != null)
                {
                    FechaCarnet = fechaSeleccionada;
                    // The text form is day/month/year. For example, 5 March 2020 becomes
                    // "05/03/2020", and a non-empty string is what enables continuing.
                    FechaCarnetStr = fechaSeleccionada.Value.ToString("dd/MM/yyyy");
                }
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false);
            }
        }

        private bool CanExecuteSeleccionarFechaCommand()
        {
            return true;
        }

        public DateTime? FechaNacimiento
        {
            get { return _fechaNacimiento; }
            set
            {
                SetProperty(ref _fechaNacimiento, value);
            }
        }

        public string FechaNacimientoStr
        {
            get { return _fechaNacimientoStr; }
            set
            {
                SetProperty(ref _fechaNacimientoStr, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand SeleccionarFechaNacimientoCommand
        {
            get
            {
                _seleccionarFechaNacimientoCommand = _seleccionarFechaNacimientoCommand ?? new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaNacimientoCommand(), () => CanExecuteSeleccionarFechaNacimientoCommand());
                return _seleccionarFechaNacimientoCommand;
            }
        }

        private async Task ExecuteSeleccionarFechaNacimientoCommand()
        {
            try
            {
                // Uses the same flow as the licence date picker, here applied to the birth date,
                // also capped at today.
                DateTime? fechaSeleccionada = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    SelectedDate = FechaNacimiento ?? DateTime.Now,
                    MaximumDate = DateTime.Now,
                });

                if (fechaSeleccionada != null)
                {
                    FechaNacimiento = fechaSeleccionada;
                    FechaNacimientoStr = fechaSeleccionada.Value.ToString("dd/MM/yyyy");
                }
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false);
            }
        }

        private bool CanExecuteSeleccionarFechaNacimientoCommand()
        {
            return true;
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());
                return _continuarCommand;
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // The busy flag is reset in the finally block, so it clears whether navigation
                // succeeds or fails.
                this.IsBusyDocumento = true;
       
                // A new Conductor is built from the form values, so fields on the previously
                // stored second driver that the form does not cover are not carried over.
                Conductor conductorSecundario = new Conductor
                {
                    Nif = DocumentoIdentificacion,
                };

                conductorSecundario.Pais = PaisOrigenSeleccionado?.Key;
                // Relies on the continue check having required a licence type; the selected key
                // must be a numeric string for the parse to succeed.
                conductorSecundario.TipoCarnet = int.Parse(TipoCarnetSeleccionado?.Key);
                // The fallback to now applies only when no date is held; the continue check
                // requires the date text, which is set together with the date.
                conductorSecundario.FechaCarnet = FechaCarnet ?? DateTime.Now;
                conductorSecundario.FechaNacimiento = FechaNacimiento ?? DateTime.Now;

                var conductor = conductorSecundario;
                ObservableCollection<Conductor> conductores = new ObservableCollection<Conductor>();

                // With two or more drivers, the list is copied and index 1 is replaced, keeping
                // the other entries. With fewer, the new driver is appended after any existing
                // ones, so a one-driver list grows to two.
                if (InputParameter.DatosSeguroAuto.Simulacion.Conductores.Any() && InputParameter.DatosSeguroAuto.Simulacion.Conductores.Count()> 1)
                {
                    conductores = new ObservableCollection<Conductor>(InputParameter.DatosSeguroAuto.Simulacion.Conductores);
                    if (conductores != null)
                    {
                        conductores[1] = conductor; 
                    }
                }
                else
                {
                    conductores = new ObservableCollection<Conductor>(InputParameter.DatosSeguroAuto.Simulacion.Conductores) { conductor };
                }

                // A new collection is assigned to the shared object, so the next step sees the
                // updated drivers through the same DatosSeguroAuto reference.
                InputParameter.DatosSeguroAuto.Simulacion.Conductores = conductores;

                SimulacionAutoSeguroActualViewModelArgs args = new SimulacionAutoSeguroActualViewModelArgs()
                {
                    DatosSeguroAuto = InputParameter?.DatosSeguroAuto
                };

                await _navigationService.Navigate<SimulacionAutoSeguroActualViewModel, SimulacionAutoSeguroActualViewModelArgs>(args);
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false);
            }
            finally
            {
                this.IsBusyDocumento = false;
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            // The document must be non-empty and at most 12 characters: a 9-character ID passes,
            // while a 13-character one keeps the command disabled. Country, licence type and both
            // date texts must also be present.
            if (!String.IsNullOrEmpty(DocumentoIdentificacion) && DocumentoIdentificacion.Length <= 12)
            {
                if (PaisOrigenSeleccionado!= null)
                {
                    if(TipoCarnetSeleccionado != null)
                    {
                        if (!String.IsNullOrEmpty(FechaCarnetStr))
                        {
                            if (!String.IsNullOrEmpty(FechaNacimientoStr))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

    }


}
