/*
 * Collects the user's home address (province, municipality, postal code and street) during
 * onboarding and passes it forward as navigation arguments instead of storing it here. Initialize
 * first builds the province list and then fills the fields from the onboarding state's
 * SobreMiDomicilioDni. That order is needed because the stored province is matched against
 * Provincias. Each editable setter re-raises ConfirmarCommand's can-execute. Confirming wraps the
 * values in a DatosDomicilio and opens OnBoardingSobreMiEsDomicilioActualViewModel. Back
 * navigation shares the confirm-and-cancel exit flow.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.IoC;

namespace TorteZa.Core.ViewModels
{
    public class OnBoardingSobreMiDomicilioViewModel : BaseViewModel
    {
        private readonly IOnboardingManager _onboardingManager;
        private readonly IValidatorService _validationService;

        /// <summary>
        /// Holds the manager's province names in their dictionary order, with a literal placeholder
        /// first on Android only.
        /// </summary>
        private IEnumerable<string> _provincias;

        public IEnumerable<string> Provincias
        {
            get => _provincias;
            private set => SetProperty(ref _provincias, value);
        }

        private string _provinciaSeleccionada;

        public string ProvinciaSeleccionada
        {
            get => _provinciaSeleccionada;
            set
            {
                // Province choice is part of CanExecuteConfirmarCommand, so each change
                // re-evaluates the button.
                SetProperty(ref _provinciaSeleccionada, value);

                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _municipio = string.Empty;

        public string Municipio
        {
            get => _municipio;
            set
            {
                SetProperty(ref _municipio, value);
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _codigoPostal = string.Empty;

        public string CodigoPostal
        {
            get => _codigoPostal;
            set
            {
                SetProperty(ref _codigoPostal, value);
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }

        private string _direccion;

        public string Direccion
        {
            get => _direccion;
            set
            {
                SetProperty(ref _direccion, value);

                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }


        public OnBoardingSobreMiDomicilioViewModel()
        {
            _onboardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
            _validationService = Mvx.IoCProvider.Resolve<IValidatorService>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                await LoadColecciones();

                await LoadDataFromEstadoProceso();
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

        #region Comando Selección de provincia

        private IMvxAsyncCommand<string> _seleccionarProvinciaCommand;

        public IMvxAsyncCommand<string> SeleccionarProvinciaCommand =>
            _seleccionarProvinciaCommand ?? (_seleccionarProvinciaCommand =
                new MvxAsyncCommand<string>(async provincia => await ExecuteSeleccionarProvinciaCommand(provincia)));

        /// <summary>
        /// Sets the province as given, with no check that it is in Provincias. The try/catch only
        /// covers exceptions raised from the property setter.
        /// </summary>
        async Task ExecuteSeleccionarProvinciaCommand(string provincia)
        {
            try
            {
                ProvinciaSeleccionada = provincia;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, navigateBack: false);
            }
        }

        #endregion

        #region Confirmar

        private IMvxAsyncCommand _confirmarCommand;

        public IMvxAsyncCommand ConfirmarCommand =>
            _confirmarCommand ?? (_confirmarCommand = new MvxAsyncCommand(
                async () => await ExecuteConfirmarCommand(),
                () => CanExecuteConfirmarCommand()));

        /// <summary>
        /// Municipio must pass ValidarNombrePersona. Direccion must contain no invalid character
        /// and must not be blank after trimming; for example, "   " trims to empty and fails.
        /// Province and postal code are not checked here but in CanExecuteConfirmarCommand.
        /// </summary>
        bool DatosFormatoValido()
        {
            bool res = true;
            if (Municipio != null && Direccion != null)
            {
                if (!_validationService.ValidarNombrePersona(Municipio))
                {
                    res = false;
                }

                if (_validationService.ContieneCaracterInvalido(Direccion) || string.IsNullOrEmpty(Direccion.Trim()))
                {
                    res = false;
                }
            }
            else
            {
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Nothing is saved to the onboarding state here; the next view model gets the address
        /// through its args, in the property named Dni. DesdeCuando, Latitud and Longitud are left
        /// null.
        /// </summary>
        async Task ExecuteConfirmarCommand()
        {
            try
            {
                IsBusy = true;

                OnBoardingSobreMiEsDomicilioActualViewModelArgs args = new OnBoardingSobreMiEsDomicilioActualViewModelArgs()
                {
                    Dni = new EstadoOnboarding.DatosDomicilio()
                    {
                        Provincia = ProvinciaSeleccionada,
                        Municipio = Municipio,
                        CodigoPostal = CodigoPostal,
                        Direccion = Direccion,
                        DesdeCuando = null,
                        Latitud = null,
                        Longitud = null
                    }
                };

                await _navigationService.Navigate<OnBoardingSobreMiEsDomicilioActualViewModel,
                    OnBoardingSobreMiEsDomicilioActualViewModelArgs>(args);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, navigateBack: false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Both branches need valid formats and non-empty province, municipality, postal code and
        /// street. Android also rejects the literal "Selecciona provincia" that LoadColecciones
        /// adds there. The postal code's content is not validated, only its presence.
        /// </summary>
        bool CanExecuteConfirmarCommand()
        {
            if (App.IsAndroid())
            {
                return DatosFormatoValido() && !string.IsNullOrEmpty(ProvinciaSeleccionada) && ProvinciaSeleccionada != "Selecciona provincia" && !string.IsNullOrEmpty(Municipio) && !string.IsNullOrEmpty(CodigoPostal) && !string.IsNullOrEmpty(Direccion);
            }
            return DatosFormatoValido() && !string.IsNullOrEmpty(ProvinciaSeleccionada) && !string.IsNullOrEmpty(Municipio) && !string.IsNullOrEmpty(CodigoPostal) && !string.IsNullOrEmpty(Direccion);
        }

        #endregion

        #region Comando Repetir proceso

        private IMvxAsyncCommand _repetirProcesoCommand;

        public IMvxAsyncCommand RepetirProcesoCommand =>
            _repetirProcesoCommand ?? (_repetirProcesoCommand =
                new MvxAsyncCommand(async () => await ExecuteRepetirProcesoCommand()));

        /// <summary>
        /// Sends the user back to the recognition welcome screen so the recognition can be
        /// repeated.
        /// </summary>
        async Task ExecuteRepetirProcesoCommand()
        {
            try
            {
                await _navigationService.Navigate<OnBoardingReconocimientoWelcomeViewModel>();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, navigateBack: false);
            }
        }

        #endregion

        /// <summary>
        /// Provincias must already be loaded, because LoadData matches the stored province against
        /// it.
        /// </summary>
        async Task LoadDataFromEstadoProceso()
        {
            EstadoOnboarding estadoProceso = await _onboardingManager.GetEstado();
            LoadData(estadoProceso.SobreMiDomicilioDni);
        }

        /// <summary>
        /// The stored province is matched ignoring case, so "MADRID" selects the list's "Madrid". A
        /// province missing from the list leaves the selection null, and the user has to pick it
        /// again. The other values are copied as they are.
        /// </summary>
        void LoadData(EstadoOnboarding.DatosDomicilio domicilio)
        {
            if (domicilio != null)
            {
                ProvinciaSeleccionada = Provincias?.FirstOrDefault(p =>
                    domicilio.Provincia.Equals(p, StringComparison.OrdinalIgnoreCase));
                Municipio = domicilio.Municipio;
                Direccion = domicilio.Direccion;
                CodigoPostal = domicilio.CodigoPostal;
            }
            else
            {
                ProvinciaSeleccionada = null;
                Municipio = null;
                Direccion = null;
                // CodigoPostal is cleared here and is then filled in from the view.
                CodigoPostal = null;
            }
        }

        /// <summary>
        /// Has no await and so completes synchronously. The Android placeholder comes first,
        /// followed by the manager's province values in dictionary order, unsorted.
        /// </summary>
        async Task LoadColecciones()
        {
            List<string> listaProvincias = new List<string>();
            if (App.IsAndroid())
            {
                listaProvincias.Add("Selecciona provincia");
            }

            listaProvincias.AddRange(_onboardingManager.Provincias.Values.ToList());
            Provincias = listaProvincias;
        }

        #region Barra Navegación

        private IMvxAsyncCommand _volverCommand;

        public IMvxAsyncCommand VolverCommand =>
            _volverCommand ?? (_volverCommand = new MvxAsyncCommand(async () => await ExecuteVolverCommand()));

        /// <summary>
        /// Only a confirmed dialog records the cancel audit event, cancels the process and goes to
        /// the public home without a full logout. Errors go to HandleTalvotixError without
        /// navigating back.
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
        /// System back navigation reuses the exit confirmation flow instead of returning to the
        /// previous step.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteVolverCommand();
        }
    }
}
