/*
 * Shows the onboarding step where the user checks the personal data taken from the external
 * recognition service and picks a country of birth before going on. Initialize loads the
 * onboarding state, fills the mostly read-only fields and a country dictionary sorted by name,
 * preselects the stored birth country, and then shows an address reminder. The three selection
 * commands (by key, by name, by pair) all end in the key command, which keeps the country text and
 * the country pair in step. Each edit of a field that matters re-raises ConfirmarCommand's
 * can-execute, which DatosFormatoValido gates. Confirming sends the name, surnames and country
 * key, then opens the address step, or an error screen on any failure.
 */
using TorteZa.Core.Services;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.IoC;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;

namespace TorteZa.Core.ViewModels
{
    public class OnBoardingSobreMiDatosPersonalesViewModel : BaseViewModel
    {
        private readonly IOnboardingManager _onboardingManager;
        private readonly IValidatorService _validationService;
        private readonly IEventoManager _eventoManager;
        private string _dni = string.Empty;
        private string _nombre;
        private string _apellidos;
        private string _fechaNacimiento;
        private string _sexo = string.Empty;
        private string _nacionalidad = string.Empty;
        private string _paisResidencia = string.Empty;

        /// <summary>
        /// Empty means no country chosen; DatosFormatoValido rejects an empty value.
        /// </summary>
        private string _paisNacimientoSeleccionado = string.Empty;

        /// <summary>
        /// The three dependencies come from the MvvmCross IoC container, so they must be registered
        /// before this view model is built.
        /// </summary>
        public OnBoardingSobreMiDatosPersonalesViewModel()
        {
            _onboardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
            _validationService = Mvx.IoCProvider.Resolve<IValidatorService>();
            _eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();
        }

        /// <summary>
        /// LoadData runs before the alert, so the fields and the country list are filled when the
        /// dialog shows. Any failure, the alert included, goes to HandleTalvotixError with
        /// navigateBack true. IsBusy is reset in finally on both paths.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await LoadData();

                await _navigationService.ShowAlertDialogAsync(
                    GetLocalizedText("AsegurateDireccion"),
                    GetLocalizedText("Atencion"),
                    GetLocalizedSharedText("Ok"));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Genera una lista que mete un valor por defecto y mantiene el listado ordenado alfabéticamente
        /// </summary>
        private IDictionary<int, string> GenerarListadoConValorPorDefecto(IDictionary<int, string> data)
        {
            // On iOS no placeholder is added. Elsewhere key 0 holds the localized
            // "SeleccionaPorDefecto" text, so key 0 stands for "nothing chosen yet".
            Dictionary<int, string> valorPorDefecto = new Dictionary<int, string>();
            if (!App.IsiOS())
            {
                valorPorDefecto.Add(0, GetLocalizedSharedText("SeleccionaPorDefecto"));
            }

            Dictionary<int, string> datosOrdenados = new Dictionary<int, string>();
            foreach (KeyValuePair<int, string> kvp in data)
            {
                datosOrdenados.Add(kvp.Key, kvp.Value);
            }

            
            // The placeholder stays first and the countries follow, ordered by name. For example,
            // on Android {3:"Peru",1:"Alemania"} becomes {0:placeholder,1:"Alemania",3:"Peru"}.
            // ToDictionary throws on a duplicate key, so on non-iOS the input must not already
            // hold key 0.
            valorPorDefecto = valorPorDefecto.Concat(datosOrdenados.OrderBy(x => x.Value)).ToDictionary(k => k.Key, v => v.Value);

            return valorPorDefecto;
        }

        public string Dni
        {
            get => _dni;
            // Dni, FechaNacimiento and Sexo are set only from LoadData and play no part in
            // validation, so their setters don't re-raise ConfirmarCommand.
            private set => SetProperty(ref _dni, value);
        }

        public string Nombre
        {
            get => _nombre;
            set
            {
                // Each edit re-evaluates ConfirmarCommand, so the button turns on or off as soon
                // as DatosFormatoValido's result changes.
                SetProperty(ref _nombre, value);
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }

        public string Apellidos
        {
            get => _apellidos;
            set
            {
                SetProperty(ref _apellidos, value);
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }

        public string FechaNacimiento
        {
            get => _fechaNacimiento;
            private set => SetProperty(ref _fechaNacimiento, value);
        }

        public string Sexo
        {
            get => _sexo;
            private set => SetProperty(ref _sexo, value);
        }

        public string Nacionalidad
        {
            get => _nacionalidad;
            private set
            {
                SetProperty(ref _nacionalidad, value);
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }

        public string PaisResidencia
        {
            get => _paisResidencia;
            private set
            {
                SetProperty(ref _paisResidencia, value);
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }

        public string PaisNacimientoSeleccionado
        {
            get => _paisNacimientoSeleccionado;
            set
            {
                SetProperty(ref _paisNacimientoSeleccionado, value);
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// This is nullable so that "no country" is kept apart from any real entry. It is always
        /// set together with PaisNacimientoSeleccionado by
        /// ExecuteSeleccionarPaisNacimientoKeyCommand.
        /// </summary>
        private KeyValuePair<int, string>? _paisNacimientoKeySeleccionado;

        public KeyValuePair<int, string>? PaisNacimientoKeySeleccionado
        {
            get => _paisNacimientoKeySeleccionado;
            private set
            {
                SetProperty(ref _paisNacimientoKeySeleccionado, value);
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }


        private IDictionary<int, string> _paises;

        public IDictionary<int, string> Paises
        {
            get => _paises;
            private set => SetProperty(ref _paises, value);
        }

        private IMvxCommand<int> _seleccionarPaisNacimientoKeyCommand;

        public IMvxCommand<int> SeleccionarPaisNacimientoKeyCommand =>
            _seleccionarPaisNacimientoKeyCommand ?? (_seleccionarPaisNacimientoKeyCommand =
                new MvxCommand<int>(key => ExecuteSeleccionarPaisNacimientoKeyCommand(key),
                    key => CanExecuteSeleccionarPaisNacimientoKeyCommand(key)));

        /// <summary>
        /// This is the single place that sets both birth-country properties. A listed key stores
        /// its pair and name; a key that isn't listed clears both. Paises must already be assigned,
        /// which LoadData does before its first call. On Android, key 0 selects the placeholder
        /// text, which DatosFormatoValido then rejects.
        /// </summary>
        void ExecuteSeleccionarPaisNacimientoKeyCommand(int key)
        {
            if (Paises.ContainsKey(key))
            {
                PaisNacimientoKeySeleccionado = Paises.Where(p => p.Key == key).FirstOrDefault();
                PaisNacimientoSeleccionado = Paises[key];
            }
            else
            {
                PaisNacimientoSeleccionado = string.Empty;
                PaisNacimientoKeySeleccionado = null;
            }

            ConfirmarCommand.RaiseCanExecuteChanged();
        }

        bool CanExecuteSeleccionarPaisNacimientoKeyCommand(int key)
        {
            // Zero passes this check; only negative keys are reported as not executable. Zero is
            // then resolved by the lookup in Paises.
            return key >= 0;
        }


        private IMvxCommand<string> _seleccionarPaisNacimientoValueCommand;

        public IMvxCommand<string> SeleccionarPaisNacimientoValueCommand =>
            _seleccionarPaisNacimientoValueCommand ?? (_seleccionarPaisNacimientoValueCommand =
                new MvxCommand<string>(value => ExecuteSeleccionarPaisNacimientoValueCommand(value),
                    value => CanExecuteSeleccionarPaisNacimientoValueCommand(value)));

        /// <summary>
        /// Maps a display name back to its key, taking the first match in dictionary order. When no
        /// name matches, FirstOrDefault yields a default pair whose Value is null. In that case
        /// nothing runs and the current selection stays.
        /// </summary>
        void ExecuteSeleccionarPaisNacimientoValueCommand(string value)
        {
            var pais = Paises.Where(p => p.Value == value).FirstOrDefault();
            if (!string.IsNullOrEmpty(pais.Value))
            {
                SeleccionarPaisNacimientoKeyCommand.Execute(pais.Key);
            }
        }

        bool CanExecuteSeleccionarPaisNacimientoValueCommand(string value)
        {
            return !string.IsNullOrEmpty(value);
        }




        private IMvxCommand<KeyValuePair<int, string>> _seleccionarPaisNacimientoKeyValueCommand;

        public IMvxCommand<KeyValuePair<int, string>> SeleccionarPaisNacimientoKeyValueCommand =>
            _seleccionarPaisNacimientoKeyValueCommand ?? (_seleccionarPaisNacimientoKeyValueCommand =
                new MvxCommand<KeyValuePair<int, string>>(value => ExecuteSeleccionarPaisNacimientoKeyValueCommand(value),
                    value => CanExecuteSeleccionarPaisNacimientoKeyValueCommand(value)));

        /// <summary>
        /// Only the incoming key is used, and the name is re-read from Paises. A pair carrying
        /// stale text therefore still selects the listed name. An unknown key leaves the selection
        /// unchanged.
        /// </summary>
        void ExecuteSeleccionarPaisNacimientoKeyValueCommand(KeyValuePair<int, string> value)
        {
            var pais = Paises.Where(p => p.Key == value.Key).FirstOrDefault();
            if (!string.IsNullOrEmpty(pais.Value))
            {
                SeleccionarPaisNacimientoKeyCommand.Execute(pais.Key);
            }
        }

        bool CanExecuteSeleccionarPaisNacimientoKeyValueCommand(KeyValuePair<int, string> value)
        {
            return true;
        }




        private IMvxAsyncCommand _confirmarCommand;

        public IMvxAsyncCommand ConfirmarCommand =>
            _confirmarCommand ?? (_confirmarCommand = new MvxAsyncCommand(
                async () => await ExecuteConfirmarCommand(),
                () => CanExecuteConfirmarCommand()));


        /// <summary>
        /// Runs every check instead of returning early. It fails when name or surnames are null or
        /// rejected by ValidarNombrePersona, when no birth country is set, or, on Android only,
        /// when the chosen country is the localized placeholder text.
        /// </summary>
        bool DatosFormatoValido()
        {
            bool res = true;
            if (Nombre != null && Apellidos != null)
            {
                if (!_validationService.ValidarNombrePersona(Nombre))
                {
                    res = false;
                }
                if (!_validationService.ValidarNombrePersona(Apellidos))
                {
                    res = false;
                }
            }
            else
            {
                res = false;
            }
            if (string.IsNullOrEmpty(PaisNacimientoSeleccionado))
            {
                res = false;
            }

            if (App.IsAndroid())
            {
                if (PaisNacimientoSeleccionado == GetLocalizedSharedText("SeleccionaPorDefecto"))
                {
                    res = false;
                }
            }

            return res;
        }

        /// <summary>
        /// A failure anywhere in the try, whether reading state, confirming with the service or
        /// navigating, leads to the recognition error screen with a fixed localized message instead
        /// of HandleTalvotixError.
        /// </summary>
        async Task ExecuteConfirmarCommand()
        {         
            try
            {
                var estado = await _onboardingManager.GetEstado();
                // The audit call is not awaited; LogExceptions lets it run without holding up the
                // confirmation.
                _eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.Operativa_Icaja_IdentidadVerificada_Datos_Formulario_Siguiente_Host, "", estado.Contacto.NumeroDocumento).LogExceptions();

                // The country is sent as the key's text, so key 34 is sent as "34". CanExecute
                // requires a non-empty PaisNacimientoSeleccionado, and that is only set together
                // with a non-null pair.
                await _onboardingManager.ConfirmarDatosPersonalesServicioReconocimientoExterno(
                    Nombre,
                    Apellidos,
                    PaisNacimientoKeySeleccionado.Value.Key.ToString()
                    );
                await _navigationService.Navigate<OnBoardingSobreMiDomicilioViewModel>();
            }
            catch (Exception)
            {
                var estado = await _onboardingManager.GetEstado();

                OnBoardingSobreMiFalloBaseViewModelArgs args = new OnBoardingSobreMiFalloBaseViewModelArgs()
                {
                    ErrorMessage = GetLocalizedSharedText("MensajeErrorFalloReconocimientoHost")
                };

                await _navigationService.Navigate<OnBoardingSobreMiErrorServicioReconocimientoViewModel,
                    OnBoardingSobreMiFalloBaseViewModelArgs>(args);
            }
        }

        bool CanExecuteConfirmarCommand()
        {
            return DatosFormatoValido();
        }

        #region Barra Navegación

        private IMvxAsyncCommand _volverCommand;

        public IMvxAsyncCommand VolverCommand =>
            _volverCommand ?? (_volverCommand = new MvxAsyncCommand(async () => await ExecuteVolverCommand()));

        /// <summary>
        /// Only a confirmed dialog records the cancel audit event, cancels the process through the
        /// manager and goes to the public home without a full logout. Dismissing the dialog does
        /// nothing. Errors go to HandleTalvotixError without navigating back.
        /// </summary>
        async Task ExecuteVolverCommand()
        {
            try
            {
                if (await _navigationService.ShowConfirmationCustomDialogAsync(
                    GetLocalizedSharedText("EstasSeguroDescripcion"),
                    GetLocalizedSharedText("EstasSeguro"),
                    GetLocalizedSharedText("Salir"),
                    GetLocalizedSharedText("Cancelar")))
                {
                    IOnboardingManager _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
                    // The manager and the event manager are resolved again from the container
                    // here, rather than taken from the fields.
                    var estado = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                    Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(
                        EventoAuditoriaEnum.Operativa_Icaja_IdentidadVerificada_Datos_Formulario_Cancelar, "",
                        estado.Contacto.NumeroDocumento).LogExceptions();

                    await _onBoardingManager.CancelarProceso();
                    RequestNavigateToHomePublica(completeLogout: false);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, navigateBack: false);
            }
        }

        #endregion

        #region Fular

        private IMvxAsyncCommand _ayudaCommand;

        public IMvxAsyncCommand AyudaCommand =>
            _ayudaCommand ?? (_ayudaCommand = new MvxAsyncCommand(async () => await ExecuteAyudaCommand()));

        async Task ExecuteAyudaCommand()
        {
            try
            {
                await _navigationService.Navigate<OnBoardingAyudaViewModel>();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, navigateBack: false);
            }
        }

        #endregion

        /// <summary>
        /// GetDatosReconocimientoServicioExterno is awaited before GetEstado, and the state read
        /// afterwards supplies every field. A null state or a null SobreMiDatosPersonales leaves
        /// the fields at their current values.
        /// </summary>
        async Task LoadData()
        {
            await _onboardingManager.GetDatosReconocimientoServicioExterno();

            var estado = await _onboardingManager.GetEstado();

            if (estado?.SobreMiDatosPersonales != null)
            {
                Dni = estado.SobreMiDatosPersonales.Dni;
                Nombre = estado.SobreMiDatosPersonales.Nombre;
                Apellidos = estado.SobreMiDatosPersonales.Apellidos;
                // In this custom format the "/" is replaced by the current culture's date
                // separator, so the text shown can differ between cultures.
                FechaNacimiento = estado.SobreMiDatosPersonales.Nacimiento.ToString("dd/MM/yyyy");
                Sexo = estado.SobreMiDatosPersonales.Sexo;
                Nacionalidad = estado.SobreMiDatosPersonales.Nacionalidad;
                PaisResidencia = estado.SobreMiDatosPersonales.PaisResidencia;
            }

            // Paises must be built before the preselection below, because the key command looks
            // the key up in it.
            Paises = GenerarListadoConValorPorDefecto(_onboardingManager.Paises);

            // A null or non-numeric id leaves id at 0. Off iOS that selects the placeholder, which
            // Android validation rejects. On iOS it clears the selection unless the list has a
            // real key 0.
            int.TryParse(estado?.SobreMiDatosPersonales?.PaisNacimientoId, out int id);
            SeleccionarPaisNacimientoKeyCommand.Execute(id);
        }

        /// <summary>
        /// System back navigation reuses the exit confirmation flow rather than leaving directly.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteVolverCommand();
        }
    }
}
