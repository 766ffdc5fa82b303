/*
 * Collects the vehicle owner's details for an auto insurance simulation wizard: identity document,
 * country of origin, licence type, licence date and birth date. Initialize fetches the country and
 * licence-type lists in parallel, then prefills the fields from the policyholder (Tomador) or from
 * a previously saved owner (Propietario). Each field setter raises CanExecuteChanged on
 * ContinuarCommand so the button follows the validation rule. When continuing, the fields are
 * written into the shared DatosSeguroAuto object, which the next step receives. If the owner is
 * also the main driver, the same data becomes the first driver, and navigation goes to the
 * second-driver, current-insurance or main-driver step.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross;
using TorteZa.Core.JaltatixManagers.Seguros.Auto;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard step whose InputParameter carries the DatosSeguroAuto object shared across steps;
    /// this view model mutates that object in place before passing it on.
    /// </summary>
    public class SimulacionAutoDatosPropietarioViewModel : BaseReturnableWizardViewModel<SimulacionAutoDatosPropietarioViewModelArgs>
    {
        string _documentoIdentificacion = "";
        /// <summary>
        /// Document number; CanExecuteContinuarCommand requires it to be non-empty and at most 12
        /// characters long.
        /// </summary>
        public string DocumentoIdentificacion
        {
            get => _documentoIdentificacion;
            set
            {
                SetProperty(ref _documentoIdentificacion, value);
                ContinuarCommand?.RaiseCanExecuteChanged();
            }
        }

        private string _descripcion;
        public string Descripcion
        {
            get => _descripcion;
            set
            {
                SetProperty(ref _descripcion, value);
            }
        }

        private bool _noEsPropietario;
        /// <summary>
        /// True when the user is not the vehicle owner. Only then are both date-picker commands
        /// enabled, so changing it re-queries their CanExecute.
        /// </summary>
        public bool NoEsPropietario
        {
            get => _noEsPropietario;
            set
            {
                SetProperty(ref _noEsPropietario, value);
                SeleccionarFechaNacimientoCommand.RaiseCanExecuteChanged();
                SeleccionarFechaCommand.RaiseCanExecuteChanged();
            }
        }

        private IDictionary<string, string> _paises;
        public IDictionary<string, string> Paises
        {
            get => _paises;
            private set => SetProperty(ref _paises, value);
        }

        private KeyValuePair<string, string>? _paisOrigenSeleccionado;
        /// <summary>
        /// The chosen country as a nullable pair; the Key is what gets stored as Pais on the owner
        /// and driver.
        /// </summary>
        public KeyValuePair<string, string>? PaisOrigenSeleccionado
        {
            get
            {
                return this._paisOrigenSeleccionado;
            }
            set
            {
                SetProperty(ref _paisOrigenSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxCommand<KeyValuePair<string, string>> _seleccionarPaisNacimientoCommand;
        public IMvxCommand<KeyValuePair<string, string>> SeleccionarPaisNacimientoCommand
        {
            get => _seleccionarPaisNacimientoCommand ?? (_seleccionarPaisNacimientoCommand = new MvxCommand<KeyValuePair<string, string>>(
                key => { ExecuteSeleccionarPaisNacimientoCommand(key); },
                key => CanExecuteSeleccionarPaisNacimientoCommand(key)));
        }

        private void ExecuteSeleccionarPaisNacimientoCommand(KeyValuePair<string, string> opcion)
        {
            PaisOrigenSeleccionado = opcion;
        }

        /// <summary>
        /// Rejects a pair with a null Key, such as default(KeyValuePair), so an empty selection
        /// cannot overwrite the country.
        /// </summary>
        private bool CanExecuteSeleccionarPaisNacimientoCommand(KeyValuePair<string, string> opcion)
        {
            return opcion.Key != null;
        }

        private IDictionary<string, string> _tiposCarnet;
        public IDictionary<string, string> TiposCarnet
        {
            get => _tiposCarnet;
            set => SetProperty(ref _tiposCarnet, value);
        }

        private KeyValuePair<string, string>? _tipoCarnetSeleccionado;
        /// <summary>
        /// Its Key is a numeric string that ExecuteContinuarCommand parses with int.Parse, so keys
        /// in TiposCarnet must be integers.
        /// </summary>
        public KeyValuePair<string, string>? TipoCarnetSeleccionado
        {
            get
            {
                return this._tipoCarnetSeleccionado;
            }
            set
            {
                SetProperty(ref _tipoCarnetSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxAsyncCommand<KeyValuePair<string, string>> _seleccionarTipoCarnetCommand;
        public IMvxAsyncCommand<KeyValuePair<string, string>> SeleccionarTipoCarnetCommand
        {
            get => _seleccionarTipoCarnetCommand ?? (_seleccionarTipoCarnetCommand = new MvxAsyncCommand<KeyValuePair<string, string>>(
                async tipoCarnet => { await ExecuteSeleccionarTipoCarnetCommand(tipoCarnet); },
                tipoCarnet => CanExecuteSeleccionarTipoCarnetCommand()));
        }

        private async Task ExecuteSeleccionarTipoCarnetCommand(KeyValuePair<string, string> tipoCarnet)
        {
            try
            {
                TipoCarnetSeleccionado = tipoCarnet;
            }
            catch (Exception error)
            {
                await HandleTalvotixError(error, false);
            }
        }

        private bool CanExecuteSeleccionarTipoCarnetCommand()
        {
            return true;
        }

        private DateTime? _fechaCarnet;
        /// <summary>
        /// The setter does not refresh ContinuarCommand; validation reads FechaCarnetStr, which is
        /// set together with this value.
        /// </summary>
        public DateTime? FechaCarnet
        {
            get => _fechaCarnet;
            set
            {
                SetProperty(ref _fechaCarnet, value);
            }
        }

        private string _fechaCarnetStr;
        /// <summary>
        /// Formatted as dd/MM/yyyy. This string, not the DateTime, is what
        /// CanExecuteContinuarCommand checks.
        /// </summary>
        public string FechaCarnetStr
        {
            get => _fechaCarnetStr;
            set
            {
                SetProperty(ref _fechaCarnetStr, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxAsyncCommand _seleccionarFechaCommand;
        public IMvxAsyncCommand SeleccionarFechaCommand
        {
            get => _seleccionarFechaCommand ?? (_seleccionarFechaCommand = new MvxAsyncCommand(
                async () => { await ExecuteSeleccionarFechaCommand(); },
                () => CanExecuteSeleccionarFechaCommand()));
        }

        /// <summary>
        /// Opens a cancellable date picker that starts at the current licence date, or today, and
        /// disallows future dates.
        /// </summary>
        private async Task ExecuteSeleccionarFechaCommand()
        {
            try
            {
                DatePickerDialogConfig datePickerConfig = new()
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    SelectedDate = FechaCarnet ?? DateTime.Now,
                    MaximumDate = DateTime.Now,
                };

                DateTime? fechaElegida = await _dialogService.DatePickerAsync(datePickerConfig);

                // A null result means the user cancelled, and the existing values stay unchanged.
                if (fechaElegida.HasValue)
                {
                    FechaCarnet = fechaElegida;
                    // Sets the string after the DateTime so that the CanExecute refresh triggered
                    // here already sees both values.
                    FechaCarnetStr = fechaElegida.Value.ToString("dd/MM/yyyy");
                }
            }
            catch (Exception error)
            {
                await HandleTalvotixError(error, false);
            }
        }

        /// <summary>
        /// The licence date can only be picked when the user is not the owner; for an owner the
        /// value comes from the policyholder prefill.
        /// </summary>
        private bool CanExecuteSeleccionarFechaCommand()
        {
            return NoEsPropietario;
        }

        private DateTime? _fechaNacimiento;
        public DateTime? FechaNacimiento
        {
            get => _fechaNacimiento;
            set
            {
                SetProperty(ref _fechaNacimiento, value);
            }
        }

        private string _fechaNacimientoStr;
        public string FechaNacimientoStr
        {
            get => _fechaNacimientoStr;
            set
            {
                SetProperty(ref _fechaNacimientoStr, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxAsyncCommand _seleccionarFechaNacimientoCommand;
        public IMvxAsyncCommand SeleccionarFechaNacimientoCommand
        {
            get => _seleccionarFechaNacimientoCommand ?? (_seleccionarFechaNacimientoCommand = new MvxAsyncCommand(
                async () => { await ExecuteSeleccionarFechaNacimientoCommand(); },
                () => CanExecuteSeleccionarFechaNacimientoCommand()));
        }

        /// <summary>
        /// Same flow as the licence-date picker, but stores the result as the birth date.
        /// </summary>
        private async Task ExecuteSeleccionarFechaNacimientoCommand()
        {
            try
            {
                DatePickerDialogConfig datePickerConfig = new()
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    SelectedDate = FechaCarnet ?? DateTime.Now,
                    MaximumDate = DateTime.Now,
                };

                DateTime? fechaElegida = await _dialogService.DatePickerAsync(datePickerConfig);

                if (fechaElegida.HasValue)
                {
                    FechaNacimiento = fechaElegida;
                    FechaNacimientoStr = fechaElegida.Value.ToString("dd/MM/yyyy");
                }
            }
            catch (Exception error)
            {
                await HandleTalvotixError(error, false);
            }
        }

        private bool CanExecuteSeleccionarFechaNacimientoCommand()
        {
            return NoEsPropietario;
        }

        public override bool UsarAspaParaCancelar => true;

        protected override bool IsNonReturnableCheckpoint => false;

        public SimulacionAutoDatosPropietarioViewModel()
        {
        }

        /// <summary>
        /// Calls the base initialization first, then loads lists and prefills under the busy flag.
        /// Any error goes to HandleTalvotixError, and the finally block always clears the busy
        /// flag.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                await LoadInfo();
            }
            catch (Exception error)
            {
                await HandleTalvotixError(error);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Resolves the manager from the IoC container on each call and starts both requests before
        /// awaiting either, so they run concurrently.
        /// </summary>
        async Task LoadInfo()
        {
            ISegurosAutoManager _segurosAutoManager = Mvx.IoCProvider.Resolve<ISegurosAutoManager>();
            var _paisesTask = _segurosAutoManager.GetPaises();
            var _tiposCarnetTask = _segurosAutoManager.GetTiposCarnet();
            await Task.WhenAll(_paisesTask, _tiposCarnetTask);
            // Both tasks have already finished after WhenAll, so these awaits only unwrap the
            // results or rethrow their exceptions.
            var responsePaises = await _paisesTask;
            var responseTiposCarnet = await _tiposCarnetTask;
            TiposCarnet = responseTiposCarnet;
            // Both lists must be assigned before PrecargarDatos, because the prefill looks up the
            // saved country and licence-type keys in them.
            Paises = responsePaises;
            PrecargarDatos();
        }

        private void PrecargarDatos()
        {
            // The ! applies to the nullable EsPropietario first, and ?? then turns a missing value
            // into true. So null gives true, true gives false, and false gives true.
            NoEsPropietario = !InputParameter?.DatosSeguroAuto?.EsPropietario ?? true;
            Descripcion = GetLocalizedText("DatosPropietario");
            if (!NoEsPropietario)
            {
                // Precarga el tomador
                EsPropietario();
                // Returns early so the owner defaults below do not overwrite the policyholder
                // data.
                return;
            }
            else if (InputParameter?.DatosSeguroAuto?.Simulacion?.Propietario != null)
            {
                // Si el propietario guardado coincide con el tomador, lo borra
                if (InputParameter?.DatosSeguroAuto?.Simulacion?.Propietario?.Nif == InputParameter?.DatosSeguroAuto?.Simulacion?.Tomador?.Nif)
                {
                    // This changes the shared DatosSeguroAuto. If both Nif values are null they
                    // also compare equal, so the saved owner is cleared in that case too.
                    InputParameter.DatosSeguroAuto.Simulacion.Propietario = null;
                }
            }
            // Reached only in the not-owner case; a saved owner that survived the check above is
            // prefilled instead of the defaults.
            if(InputParameter?.DatosSeguroAuto?.Simulacion?.Propietario != null && NoEsPropietario)
            {
                NoPropietario();
                return;
            }
            // Defaults to the entry keyed "724". The result is never null: a null Paises gives
            // new(), and a missing key makes FirstOrDefault return a default pair with a null Key.
            PaisOrigenSeleccionado = Paises?.Where(p => p.Key == "724").FirstOrDefault() ?? new();
        }

        /// <summary>
        /// Copies the policyholder's data into the form. The country falls back to the "724" entry
        /// when the policyholder's country is missing or not in Paises.
        /// </summary>
        private void EsPropietario()
        {
            Tomador tomador = InputParameter?.DatosSeguroAuto?.Simulacion?.Tomador;
            DocumentoIdentificacion = tomador?.Nif;

            // DateTime.MinValue marks an unset licence date; both dates are copied and formatted
            // only when it is set.
            if (tomador?.FechaCarnet != DateTime.MinValue)
            {
                FechaCarnet = tomador?.FechaCarnet;
                FechaNacimiento = tomador?.FechaNacimiento;
                FechaCarnetStr = FechaCarnet.Value.ToString("dd/MM/yyyy");
                FechaNacimientoStr = FechaNacimiento.Value.ToString("dd/MM/yyyy");
            }

            if (tomador?.Pais != null && Paises != null)
            {
                if (Paises.Keys.Contains(tomador?.Pais))
                {
                    PaisOrigenSeleccionado = Paises.Where(p => p.Key == tomador?.Pais).FirstOrDefault();
                }
                else
                {
                    PaisOrigenSeleccionado = Paises?.Where(p => p.Key == "724").FirstOrDefault() ?? new();
                }
            }
            else
            {
                PaisOrigenSeleccionado = Paises?.Where(p => p.Key == "724").FirstOrDefault() ?? new();
            }

            // TipoCarnet is matched through its string form; for example, 3 looks up key "3". A
            // value of 0 or less, or an unknown key, leaves the selection unset, and Continue
            // stays disabled.
            if (tomador?.TipoCarnet > 0 && TiposCarnet != null)
            {
                if (TiposCarnet.Keys.Contains(tomador?.TipoCarnet.ToString()))
                {
                    TipoCarnetSeleccionado = TiposCarnet.Where(t => t.Key == tomador?.TipoCarnet.ToString()).FirstOrDefault();
                }
            }
            // When the owner is also the main driver, the default DatosPropietario description is
            // replaced with the Descripcion text.
            if (InputParameter?.DatosSeguroAuto?.EsConductorPrincipal == true)
            {
                Descripcion = GetLocalizedText("Descripcion");
            }
        }

        /// <summary>
        /// Same prefill rules as EsPropietario, but the source is the saved Propietario and the
        /// description is not changed.
        /// </summary>
        private void NoPropietario()
        {
            Propietario propietario = InputParameter?.DatosSeguroAuto?.Simulacion?.Propietario;
            DocumentoIdentificacion = propietario?.Nif;

            if (propietario?.FechaCarnet != DateTime.MinValue)
            {
                FechaCarnet = propietario?.FechaCarnet;
                FechaNacimiento = propietario?.FechaNacimiento;
                FechaCarnetStr = FechaCarnet.Value.ToString("dd/MM/yyyy");
                FechaNacimientoStr = FechaNacimiento.Value.ToString("dd/MM/yyyy");
            }

            if (propietario?.Pais != null && Paises != null)
            {
                if (Paises.Keys.Contains(propietario?.Pais))
                {
                    PaisOrigenSeleccionado = Paises.Where(p => p.Key == propietario?.Pais).FirstOrDefault();
                }
                else
                {
                    PaisOrigenSeleccionado = Paises?.Where(p => p.Key == "724").FirstOrDefault() ?? new();
                }
            }
            else
            {
                PaisOrigenSeleccionado = Paises?.Where(p => p.Key == "724").FirstOrDefault() ?? new();
            }

            if (propietario?.TipoCarnet > 0 && TiposCarnet != null)
            {
                if (TiposCarnet.Keys.Contains(propietario?.TipoCarnet.ToString()))
                {
                    TipoCarnetSeleccionado = TiposCarnet.Where(t => t.Key == propietario?.TipoCarnet.ToString()).FirstOrDefault();
                }
            }
        }

        IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(
                async () => { await ExecuteContinuarCommand(); },
                () => CanExecuteContinuarCommand()));
        }

        /// <summary>
        /// Writes the form into the simulation and chooses the next step. Any exception, including
        /// an int.Parse failure, goes to HandleTalvotixError, and IsBusyDocumento is always reset.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusyDocumento = true;

                // Ensures the driver collection exists, so the Any and Count calls below never see
                // null.
                if (InputParameter.DatosSeguroAuto.Simulacion.Conductores == null)
                {
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores = new ObservableCollection<Conductor>();
                }

                // A new Propietario replaces any previous one instead of updating it.
                InputParameter.DatosSeguroAuto.Simulacion.Propietario = new Propietario();
                InputParameter.DatosSeguroAuto.Simulacion.Propietario.Nif = DocumentoIdentificacion;
                InputParameter.DatosSeguroAuto.Simulacion.Propietario.Pais = PaisOrigenSeleccionado?.Key;
                InputParameter.DatosSeguroAuto.Simulacion.Propietario.TipoCarnet = int.Parse(TipoCarnetSeleccionado.Value.Key);
                // A missing date falls back to the current moment rather than staying unset.
                InputParameter.DatosSeguroAuto.Simulacion.Propietario.FechaCarnet = FechaCarnet ?? DateTime.Now;
                InputParameter.DatosSeguroAuto.Simulacion.Propietario.FechaNacimiento = FechaNacimiento ?? DateTime.Now;

                // For an owner, the birth date always comes from the policyholder and overrides
                // the form value.
                if (InputParameter.DatosSeguroAuto.EsPropietario == true)
                    InputParameter.DatosSeguroAuto.Simulacion.Propietario.FechaNacimiento = InputParameter.DatosSeguroAuto.Simulacion.Tomador.FechaNacimiento;

                // Only an owner who is also the main driver is added as a driver here; every other
                // case goes to the main-driver step below.
                if (InputParameter.DatosSeguroAuto.EsPropietario == true && InputParameter.DatosSeguroAuto.EsConductorPrincipal == true)
                {
                    Conductor conductor = new Conductor();
                    conductor.Nif = DocumentoIdentificacion;
                    conductor.Pais = PaisOrigenSeleccionado?.Key;
                    conductor.TipoCarnet = int.Parse(TipoCarnetSeleccionado?.Key);
                    conductor.FechaCarnet = FechaCarnet ?? DateTime.Now;
                    conductor.FechaNacimiento = FechaNacimiento ?? DateTime.Now;

                    ObservableCollection<Conductor> conductores = new ObservableCollection<Conductor>();

                    // Copies the existing drivers and replaces slot 0 with the new one, keeping
                    // any others. For example, [A, B] becomes [owner, B].
                    if (InputParameter.DatosSeguroAuto.Simulacion.Conductores.Any())
                    {
                        conductores = new ObservableCollection<Conductor>(InputParameter.DatosSeguroAuto.Simulacion.Conductores);

                        if (conductores != null)
                        {
                            conductores[0] = conductor;
                        }
                    }
                    else
                    {
                        conductores = new ObservableCollection<Conductor> { conductor };
                    }
                    InputParameter.DatosSeguroAuto.Simulacion.Conductores = conductores;

                    // With a second driver flagged, the flow continues to the secondary-driver
                    // step and keeps the driver list as it is.
                    if (InputParameter.DatosSeguroAuto.TieneSegundoConductor == true)
                    {
                        SimulacionAutoDatosConductorSecundarioViewModelArgs vmArgs = new()
                        {
                            DatosSeguroAuto = InputParameter?.DatosSeguroAuto
                        };
                        await _navigationService.Navigate<SimulacionAutoDatosConductorSecundarioViewModel, SimulacionAutoDatosConductorSecundarioViewModelArgs>(vmArgs);
                        return;
                    }
                    else if (InputParameter.DatosSeguroAuto.Simulacion.Conductores.Count() > 1)
                    {
                        var conductoresList = InputParameter.DatosSeguroAuto.Simulacion.Conductores.ToList();
                        // Without a second driver, only index 1 is removed. For example, [owner,
                        // B] becomes [owner], and [owner, B, C] becomes [owner, C].
                        conductoresList.RemoveAt(1); // Eliminar el segundo conductor

                        InputParameter.DatosSeguroAuto.Simulacion.Conductores = conductoresList;
                    }

                    // Owner-as-main-driver without a second driver skips the driver steps and goes
                    // straight to the current-insurance step.
                    SimulacionAutoSeguroActualViewModelArgs viewModelArgsSeguroActual = new()
                    {
                        DatosSeguroAuto = InputParameter?.DatosSeguroAuto
                    };
                    await _navigationService.Navigate<SimulacionAutoSeguroActualViewModel, SimulacionAutoSeguroActualViewModelArgs>(viewModelArgsSeguroActual);
                    return;
                }
                // The owner is not the main driver, so the main driver is captured on the next
                // step using the same DatosSeguroAuto.
                SimulacionAutoDatosConductorPrincipalViewModelArgs vma = new()
                {
                    DatosSeguroAuto = InputParameter?.DatosSeguroAuto
                };
                await _navigationService.Navigate<SimulacionAutoDatosConductorPrincipalViewModel, SimulacionAutoDatosConductorPrincipalViewModelArgs>(vma);

            }
            catch (Exception error)
            {
                await HandleTalvotixError(error, false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }


        /// <summary>
        /// Enables Continue only when every mandatory field is filled. A country pair produced by
        /// the "724" fallback counts as selected even if its Key is null, because only the nullable
        /// wrapper is checked.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            bool mandatorio = !string.IsNullOrEmpty(DocumentoIdentificacion) && DocumentoIdentificacion.Length <= 12 && PaisOrigenSeleccionado is not null && TipoCarnetSeleccionado is not null &&
                              !string.IsNullOrEmpty(FechaCarnetStr) && !string.IsNullOrEmpty(FechaNacimientoStr);
            return mandatorio;
        }
    }


}
