/*
 * Collects the applicant's employment details during onboarding, checks them, and saves them
 * through the onboarding manager before moving on. Initialize fills the catalogue lists and takes
 * the earliest allowed start date from the stored birth date. The user then picks an employment
 * type, which reloads the professional activities and decides which fields ContinuarCommand
 * requires. Every selection setter re-evaluates ContinuarCommand, so the button follows the form
 * state. On continue the data is saved and the onboarding state is read again, and the user goes
 * either to an error screen or to the TGSS consent step. Going back asks for confirmation and then
 * cancels the whole process.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class OnBoardingSobreMiInfoLaboralViewModel : BaseViewModel
    {
        private readonly IOnboardingManager _onboardingManager;
        private readonly INotificationDeviceInfoService _deviceService;
        /// <summary>
        /// _nombreEmpresa starts as an empty string, not null, so the whitespace check in
        /// CanExecuteContinuarCommand and the saved NombreEmpresa see "" until the user types
        /// something.
        /// </summary>
        private readonly ILocalizationService _localizationService; private string _nombreEmpresa = string.Empty;
        private readonly IEventoManager _eventoManager;

        /// <summary>
        /// The two services arrive through the constructor, while the onboarding and event managers
        /// are resolved from the MvvmCross IoC container. Resolve throws at construction if either
        /// one is not registered.
        /// </summary>
        public OnBoardingSobreMiInfoLaboralViewModel(INotificationDeviceInfoService deviceService, ILocalizationService localizationService)
        {
            _onboardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
            _deviceService = deviceService;
            _localizationService = localizationService;
            _eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();
        }

        /// <summary>
        /// These are the keys of the placeholder "select" entry that is added to lists on non-iOS
        /// platforms. The string form is used for the subsector list. Converted with
        /// Convert.ToInt32, the same value gives key 0 for the integer lists. The "Key == 0" and
        /// "!= \"0\"" checks elsewhere rely on these values to detect that nothing has been chosen.
        /// </summary>
        private const string EmptyStringKey = "0";
        private const string EmptyIntKey = "0";

        private List<KeyValuePair<int, string>> _listadoEstadosLaborales;
        /// <summary>
        /// Holds the chosen employment type key: 1, 2 or 3 from the constants below, or 0 while
        /// nothing or the placeholder is chosen. CanExecuteContinuarCommand switches on it,
        /// GetActividadesProfesionales receives it, and GuardarDatosInfoLaboral saves it as
        /// TipoActividadId.
        /// </summary>
        private int _tipoActividadSeleccionada;
        private const int TipoActividadPorCuentaAjena = 1;
        private const int TipoActividadPorCuentaPropia = 2;
        private const int TipoActividadSinActividad = 3;
        private bool _porCuentaAjenaSeleccionada;
        private bool _porCuentaPropiaSeleccionada;
        private bool _sinActividadSeleccionada;
        private bool _estadoLaboralDefault;
        private DateTime? _inicioActividadProfesional;
        private IMvxAsyncCommand _seleccionarInicioActividadProfesionalCommand;
        private DateTime? _fechaInicioMin;
        private string _nominaDeclarada;
        private IMvxAsyncCommand _continuarCommand;
        private IMvxAsyncCommand<KeyValuePair<int, string>> _seleccionarTipoActividadCommand;
        /// <summary>
        /// This field is nullable so the employment-state selection can stay empty on platforms
        /// whose list has no placeholder entry.
        /// </summary>
        private KeyValuePair<int, string>? estadoLaboralSeleccionado;
        private IDictionary<int, string> listadoEstadosLaborales;
        private bool isEstadoLaboralExpanded;
        private IMvxAsyncCommand<KeyValuePair<int, string>> seleccionarSectorActividadCommand;
        private IDictionary<int, string> _listadoSectorActividad;
        private KeyValuePair<int, string> sectorActividadSeleccionado;
        private IMvxAsyncCommand<KeyValuePair<string, string>> seleccionarSubSectorActividadCommand;
        private IDictionary<string, string> _listadoSubSectorActividad;
        private KeyValuePair<string, string> subSectorActividadSeleccionado;
        private IMvxAsyncCommand<KeyValuePair<int, string>> seleccionarActividadProfesionalCommand;
        private IDictionary<int, string> _listadoActividadProfesional;
        private KeyValuePair<int, string> actividadProfesionalSeleccionada;
        private IMvxAsyncCommand<KeyValuePair<int, string>> seleccionarIngresoAnualCommand;
        private IDictionary<int, string> _listadoIngresosAnuales;
        private KeyValuePair<int, string> ingresoAnualSeleccionado;
        private IMvxAsyncCommand<KeyValuePair<int, string>> seleccionarActividadGeneradoraCommand;
        private IDictionary<int, string> _listadoActividadGeneradoraIngresos;
        private KeyValuePair<int, string> actividadGeneradoraSeleccionada;
        private IMvxAsyncCommand<KeyValuePair<int, string>> seleccionarProcedenciaFondosCommand;
        private IDictionary<int, string> _listadoProcedenciaFondosTalvotix;
        private KeyValuePair<int, string> procedenciaFondosSeleccionado;
        private IMvxAsyncCommand _volverCommand;
        private IMvxAsyncCommand _ayudaCommand;

        /// <summary>
        /// The birth date has to be read before the form is usable, so the date picker cannot offer
        /// a start date earlier than it. Load errors go to HandleTalvotixError with its default
        /// arguments, whereas the commands pass false. IsBusy is cleared in finally on every path.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Settea la fecha mínima para el control de inicio actividad profesional
                var estado = await _onboardingManager.GetEstado();
                FechaInicioMin = estado.SobreMiDatosPersonales.Nacimiento;
                await LoadListados();
                LoadListadoEstadosLaborales();

                // Only the Android list contains the key-0 placeholder, so only Android preselects
                // it; on other platforms EstadoLaboralSeleccionado stays null. This assignment
                // bypasses SeleccionarTipoActividadCommand, so _tipoActividadSeleccionada stays 0
                // and ContinuarCommand stays disabled.
                if (App.IsAndroid())
                {
                    EstadoLaboralSeleccionado = ListadoEstadosLaborales.Where(e => e.Key.Equals(0)).FirstOrDefault();
                }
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
        #region EstadoLaboral
        /// <summary>
        /// PorCuentaAjenaSeleccionada, PorCuentaPropiaSeleccionada, SinActividadSeleccionada and
        /// EstadoLaboralDefault have private setters and are written only in
        /// ExecuteSeleccionarTipoActividadCommand. Each compares the chosen key with a different
        /// value, so at most one of them is true at a time. For example, key 2 makes
        /// PorCuentaPropiaSeleccionada true and the other three false.
        /// </summary>
        public bool PorCuentaAjenaSeleccionada
        {
            get { return _porCuentaAjenaSeleccionada; }
            private set { SetProperty(ref _porCuentaAjenaSeleccionada, value); }
        }
        public bool PorCuentaPropiaSeleccionada
        {
            get { return _porCuentaPropiaSeleccionada; }
            private set { SetProperty(ref _porCuentaPropiaSeleccionada, value); }
        }
        public bool SinActividadSeleccionada
        {
            get { return _sinActividadSeleccionada; }
            private set { SetProperty(ref _sinActividadSeleccionada, value); }
        }
        public bool EstadoLaboralDefault
        {
            get { return _estadoLaboralDefault; }
            private set { SetProperty(ref _estadoLaboralDefault, value); }
        }
        /// <summary>
        /// Setting the date also refreshes the formatted text property and re-evaluates
        /// ContinuarCommand, because types 1 and 2 require a start date.
        /// </summary>
        public DateTime? InicioActividadProfesional
        {
            get { return _inicioActividadProfesional; }
            set
            {
                SetProperty(ref _inicioActividadProfesional, value);
                RaisePropertyChanged(() => InicioActividadProfesionalStr);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Returns null when no date is chosen. Otherwise it gives day/month/four-digit year
        /// separated by slashes, using the invariant culture so the device locale cannot change the
        /// pattern.
        /// </summary>
        public string? InicioActividadProfesionalStr
        {
            get { return InicioActividadProfesional?.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture); }
        }

        public IMvxAsyncCommand SeleccionarInicioActividadProfesionalCommand
        {
            get
            {
                return _seleccionarInicioActividadProfesionalCommand
                    ?? (_seleccionarInicioActividadProfesionalCommand = new MvxAsyncCommand(async () => { await ExecuteSeleccionarInicioActividadProfesionalCommand(); }));
            }
        }

        /// <summary>
        /// The picker allows dates from FechaInicioMin, which Initialize sets to the birth date, up
        /// to the current moment, and it opens on the current choice. A null result leaves the
        /// previous date as it was. Any exception clears the date, which also disables
        /// ContinuarCommand for types 1 and 2.
        /// </summary>
        private async Task ExecuteSeleccionarInicioActividadProfesionalCommand()
        {
            try
            {
                var fechaSeleccionada = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    MaximumDate = DateTime.Now,
                    MinimumDate = FechaInicioMin,
                    SelectedDate = InicioActividadProfesional,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });

                if (fechaSeleccionada != null)
                {
                    InicioActividadProfesional = fechaSeleccionada;
                }
            }
            catch
            {
                InicioActividadProfesional = null;
            }
        }

        public DateTime? FechaInicioMin
        {
            get { return _fechaInicioMin; }
            set { SetProperty(ref _fechaInicioMin, value); }
        }
        /// <summary>
        /// The salary amount is optional: an empty string passes, while any other text must satisfy
        /// Extensions.ValidarImporte with the localization service. Each change re-evaluates
        /// ContinuarCommand, because a non-empty invalid amount blocks it for all three types.
        /// </summary>
        public string NominaDeclarada
        {
            get { return _nominaDeclarada; }
            set
            {
                SetProperty(ref _nominaDeclarada, value);
                ContinuarCommand?.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Only type 1 requires a company name that is not whitespace. The name is saved as typed,
        /// whatever type is chosen.
        /// </summary>
        public string NombreEmpresa
        {
            get { return _nombreEmpresa; }
            set
            {
                SetProperty(ref _nombreEmpresa, value);
                ContinuarCommand?.RaiseCanExecuteChanged();
            }
        }
        #endregion
        /// <summary>
        /// The command is created lazily on first read, so every setter that calls
        /// RaiseCanExecuteChanged works on the same instance. CanExecuteContinuarCommand is its
        /// enable predicate.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _continuarCommand
                     ?? (_continuarCommand = new MvxAsyncCommand(
                         async () => { await ExecuteContinuarCommand(); },
                         () => { return CanExecuteContinuarCommand(); }
                     ));
            }
        }
        /// <summary>
        /// The inner catch reports errors with HandleTalvotixError(ex, false). The outer finally
        /// clears IsBusy on every path, including the early return after cancellation.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                try
                {
                    IsBusy = true;
                    var estado = await _onboardingManager.GetEstado();
                    // The state is read first to get the document number attached to the audit
                    // event. The event task is handed to LogExceptions instead of being awaited,
                    // so the save does not wait for it.
                    _eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.OnboardingSobreMiDatosProfesionalContinuar, "", estado.Contacto.NumeroDocumento, "").LogExceptions();
                    _deviceService.GetDeviceId();

                    // The save must finish before the state is read again, because the status
                    // check below has to see the state as it is after the update.
                    await GuardarDatosInfoLaboral();

                    estado = await _onboardingManager.GetEstado();
                    // If the status is "31" after saving, the process is cancelled and the user
                    // sees the service error screen with the LamentamosCondiciones text. Any other
                    // status continues to the TGSS consent screen.
                    if (estado.Estado == "31")
                    {
                        await _onboardingManager.CancelarProceso();

                        OnBoardingSobreMiFalloBaseViewModelArgs args = new OnBoardingSobreMiFalloBaseViewModelArgs()
                        {
                            ErrorMessage = GetLocalizedText("LamentamosCondiciones")
                        };
                        await _navigationService.Navigate<OnBoardingSobreMiErrorServicioReconocimientoViewModel, OnBoardingSobreMiFalloBaseViewModelArgs>(args);
                        return;
                    }
                    await NavegarAAutorizarTGSS();
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex, false);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Type 1 needs every catalogue choice, a start date, a valid or empty salary and a company
        /// name. Type 2 needs the same fields without the company name. Type 3 needs only the
        /// professional activity, income, generating activity, source of funds and salary check.
        /// Type 0 falls to default and returns false. For example, type 1 with everything chosen
        /// but NombreEmpresa "   " returns false. On iOS an unchosen list holds
        /// default(KeyValuePair), with int key 0 or string key null, so the Key &gt; 0 and Key !=
        /// null checks reject it just as they reject the placeholder.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            switch (_tipoActividadSeleccionada)
            {
                case TipoActividadPorCuentaAjena:
                    return ActividadProfesionalSeleccionada.Key > 0
                            && InicioActividadProfesional.HasValue
                            && SectorActividadSeleccionado.Key > 0
                            && SubSectorActividadSeleccionado.Key != null && SubSectorActividadSeleccionado.Key != "0"
                            && IngresoAnualSeleccionado.Key > 0
                            && ActividadGeneradoraSeleccionada.Key > 0
                            && ProcedenciaFondosSeleccionado.Key > 0
                            && (string.IsNullOrEmpty(NominaDeclarada) ||
                                 (Helpers.Extensions.ValidarImporte(_localizationService, NominaDeclarada)))
                            && !string.IsNullOrWhiteSpace(NombreEmpresa);

                case TipoActividadPorCuentaPropia:
                    return ActividadProfesionalSeleccionada.Key > 0
                            && InicioActividadProfesional.HasValue
                            && SectorActividadSeleccionado.Key > 0
                            && SubSectorActividadSeleccionado.Key != null && SubSectorActividadSeleccionado.Key != "0"
                            && IngresoAnualSeleccionado.Key > 0
                            && ActividadGeneradoraSeleccionada.Key > 0
                            && ProcedenciaFondosSeleccionado.Key > 0
                            && (string.IsNullOrEmpty(NominaDeclarada) ||
                                 (Helpers.Extensions.ValidarImporte(_localizationService, NominaDeclarada)));

                case TipoActividadSinActividad:
                    return ActividadProfesionalSeleccionada.Key > 0
                            && IngresoAnualSeleccionado.Key > 0
                            && ActividadGeneradoraSeleccionada.Key > 0
                            && ProcedenciaFondosSeleccionado.Key > 0
                            && (string.IsNullOrEmpty(NominaDeclarada) ||
                                 (Helpers.Extensions.ValidarImporte(_localizationService, NominaDeclarada)));

                default:
                    return false;
            }
        }
        /// <summary>
        /// Fills the sector list and the three fixed catalogues from data the manager already
        /// exposes, and selects key 0 in each. The subsector and professional activity lists are
        /// left until a sector or an employment type is chosen, because their contents depend on
        /// that choice.
        /// </summary>
        private async Task LoadListados()
        {
            #region Sector actividad
            await ActualizaListadoSectoresActividadAndSeleccionaNinguno();
            #endregion
            #region Ingreso anual
            ListadoIngresosAnuales = GenerarListadoConValorPorDefecto(_onboardingManager.IngresosAnuales);
            // On iOS there is no key 0, so FirstOrDefault returns default(KeyValuePair<int,
            // string>), which has key 0 and null text. Validation still treats that as not chosen.
            IngresoAnualSeleccionado = ListadoIngresosAnuales.Where(a => a.Key == 0).FirstOrDefault();
            #endregion
            #region Actividades generadoras
            ListadoActividadGeneradoraIngresos = GenerarListadoConValorPorDefecto(_onboardingManager.ActividadesIngresos);
            ActividadGeneradoraSeleccionada = ListadoActividadGeneradoraIngresos.Where(a => a.Key == 0).FirstOrDefault();
            #endregion
            #region Procedencia de los fondos Talvotix
            ListadoProcedenciaFondosTalvotix = GenerarListadoConValorPorDefecto(_onboardingManager.ProcedenciasIngresos);
            ProcedenciaFondosSeleccionado = ListadoProcedenciaFondosTalvotix.Where(a => a.Key == 0).FirstOrDefault();
            #endregion
        }

        /// <summary>
        /// Copies a catalogue into a new dictionary and puts the localized "select" entry first on
        /// non-iOS platforms. In that case Dictionary.Add throws ArgumentException if the source
        /// also contains key 0. A null source throws as soon as foreach starts.
        /// </summary>
        private Dictionary<int, string> GenerarListadoConValorPorDefecto(IDictionary<int, string> data)
        {
            var listado = new Dictionary<int, string>();

            if (!App.IsiOS())
            {
                //2.20.0 - Se  añade el valor por defecto de la lista descendente.
                listado.Add(Convert.ToInt32(EmptyIntKey), GetLocalizedSharedText("SeleccionaPorDefecto"));
            }
            foreach (var item in data)
            {
                listado.Add(item.Key, item.Value);
            }

            return listado;
        }

        /// <summary>
        /// Works like the integer overload but with string keys, for subsectors. The placeholder
        /// key here is EmptyStringKey, and CanExecuteContinuarCommand rejects it explicitly.
        /// </summary>
        private Dictionary<string, string> GenerarListadoConValorPorDefecto(IDictionary<string, string> data)
        {
            var listado = new Dictionary<string, string>();

            if (!App.IsiOS())
            {
                //2.20.0 - Se  añade el valor por defecto de la lista descendente.
                listado.Add(EmptyStringKey, GetLocalizedSharedText("SeleccionaPorDefecto"));
            }
            foreach (var item in data)
            {
                listado.Add(item.Key, item.Value);
            }

            return listado;
        }

        /// <summary>
        /// Asks the manager for the professional activities of the current employment type, so
        /// _tipoActividadSeleccionada must already hold the new key. The selection goes back to the
        /// placeholder because the old choice came from the previous type's list.
        /// </summary>
        private async Task ActualizaListadoActividadesProfesionalesAndSeleccionaNinguno()
        {
            ListadoActividadProfesional = GenerarListadoConValorPorDefecto(await _onboardingManager.GetActividadesProfesionales(_tipoActividadSeleccionada));
            ActividadProfesionalSeleccionada = ListadoActividadProfesional.Where(a => a.Key == 0).FirstOrDefault();
        }

        /// <summary>
        /// Reads the manager's SectoresActividad and selects the key-0 placeholder. On iOS it
        /// selects the default instead, as with the other lists.
        /// </summary>
        private async Task ActualizaListadoSectoresActividadAndSeleccionaNinguno()
        {
            ListadoSectorActividad = GenerarListadoConValorPorDefecto(_onboardingManager.SectoresActividad);
            SectorActividadSeleccionado = ListadoSectorActividad.Where(e => e.Key == 0).FirstOrDefault();
        }

        /// <summary>
        /// Loads the subsectors of the selected sector key, so SectorActividadSeleccionado must be
        /// assigned first. The subsector then goes back to "0" on non-iOS, or to a default with a
        /// null key on iOS. Both are rejected until the user picks again. Errors are reported here
        /// and IsBusy is cleared in finally.
        /// </summary>
        private async Task ActualizaSubSectorActividadAndSeleccionaNiguno()
        {
            try
            {
                IsBusy = true;

                var dict = await _onboardingManager.GetSubsectoresActividad(SectorActividadSeleccionado.Key);

                ListadoSubSectorActividad = GenerarListadoConValorPorDefecto(dict);
                SubSectorActividadSeleccionado = ListadoSubSectorActividad.Where(a => a.Key == EmptyStringKey).FirstOrDefault();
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

        /// <summary>
        /// Builds the saved record from the current selections. A missing start date, as with type
        /// 3, is sent as DateTime.MinValue. NominaDomiciliada is fixed at 0, and the sector and
        /// subsector keys are sent whatever they hold, placeholder included.
        /// </summary>
        private async Task GuardarDatosInfoLaboral()
        {
            var datosLaborales = new EstadoOnboarding.DatosLaborales
            {
                ActividadGeneradoraIngresosId = ActividadGeneradoraSeleccionada.Key,
                ActividadProfesionalId = ActividadProfesionalSeleccionada.Key,
                InicioActividadProfesional = InicioActividadProfesional ?? DateTime.MinValue,
                IngresosAnualesId = IngresoAnualSeleccionado.Key,
                ProcedenciaFondosId = ProcedenciaFondosSeleccionado.Key,
                SectorActividadId = SectorActividadSeleccionado.Key,
                SubsectorActividadId = SubSectorActividadSeleccionado.Key,
                TipoActividadId = _tipoActividadSeleccionada,
                NominaDomiciliada = 0,
                NombreEmpresa = this.NombreEmpresa
            };

            await _onboardingManager.ActualizarDatosLaborales(datosLaborales);
        }

        private async Task NavegarAAutorizarTGSS()
        {
            await _navigationService.Navigate<OnBoardingSobreMiConsentimientoTGSSViewModel>();
        }

        #region EstadoLaboral

        public IMvxAsyncCommand<KeyValuePair<int, string>> SeleccionarTipoActividadCommand
        {
            get
            {
                return _seleccionarTipoActividadCommand
                    ?? (_seleccionarTipoActividadCommand = new MvxAsyncCommand<KeyValuePair<int, string>>(async (estado) => { await ExecuteSeleccionarTipoActividadCommand(estado); }));
            }
        }

        /// <summary>
        /// The type key is stored before the professional activities are reloaded, because the
        /// reload passes it to the manager. The start date and salary are then cleared so the new
        /// type begins without them. The sector, subsector and other catalogue choices are kept.
        /// Setting IsEstadoLaboralExpanded to false closes the dropdown after the choice.
        /// </summary>
        private async Task ExecuteSeleccionarTipoActividadCommand(KeyValuePair<int, string> estado)
        {
            try
            {
                EstadoLaboralSeleccionado = estado;
                IsEstadoLaboralExpanded = false;
                EstadoLaboralDefault = estado.Key == 0;
                PorCuentaAjenaSeleccionada = estado.Key == TipoActividadPorCuentaAjena;
                PorCuentaPropiaSeleccionada = estado.Key == TipoActividadPorCuentaPropia;
                SinActividadSeleccionada = estado.Key == TipoActividadSinActividad;
                _tipoActividadSeleccionada = estado.Key;

                await ActualizaListadoActividadesProfesionalesAndSeleccionaNinguno();
                InicioActividadProfesional = null;

                NominaDeclarada = string.Empty;
                ContinuarCommand.RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Runs from Initialize after LoadListados. Dictionary.Add requires unique keys, so the
        /// three type constants must stay different from each other and from the Android-only 0
        /// entry.
        /// </summary>
        private void LoadListadoEstadosLaborales()
        {
            // This placeholder depends on the check for Android, while the catalogue lists depend
            // on the check for "not iOS".
            IDictionary<int, string> data = new Dictionary<int, string>();
            if (App.IsAndroid())
            {
                data.Add(new KeyValuePair<int, string>(0, GetLocalizedText("SeleccionaEstadoLaboral")));
            }
            data.Add(new KeyValuePair<int, string>(TipoActividadPorCuentaAjena, GetLocalizedText("PorCuentaAjena")));
            data.Add(new KeyValuePair<int, string>(TipoActividadPorCuentaPropia, GetLocalizedText("PorCuentaPropia")));
            data.Add(new KeyValuePair<int, string>(TipoActividadSinActividad, GetLocalizedText("SinActividad")));
            ListadoEstadosLaborales = data;
        }

        /// <summary>
        /// Stays null on non-Android platforms until the user picks a type. On Android, Initialize
        /// sets it to the placeholder.
        /// </summary>
        public KeyValuePair<int, string>? EstadoLaboralSeleccionado
        {
            get { return estadoLaboralSeleccionado; }
            set { SetProperty(ref estadoLaboralSeleccionado, value); }
        }

        public IDictionary<int, string> ListadoEstadosLaborales
        {
            get { return listadoEstadosLaborales; }
            set { SetProperty(ref listadoEstadosLaborales, value); }
        }

        public bool IsEstadoLaboralExpanded
        {
            get { return isEstadoLaboralExpanded; }
            set { SetProperty(ref isEstadoLaboralExpanded, value); }
        }

        #endregion

        #region SectorActividad
        public IMvxAsyncCommand<KeyValuePair<int, string>> SeleccionarSectorActividadCommand
        {
            get
            {
                return seleccionarSectorActividadCommand
                    ?? (seleccionarSectorActividadCommand = new MvxAsyncCommand<KeyValuePair<int, string>>(async (sector) => { await ExecuteSeleccionarSectorActividadCommand(sector); }));
            }
        }

        /// <summary>
        /// The sector is assigned before the reload so the subsector query uses the new key. The
        /// previous subsector choice is replaced by the placeholder or the default.
        /// </summary>
        private async Task ExecuteSeleccionarSectorActividadCommand(KeyValuePair<int, string> sector)
        {
            try
            {
                SectorActividadSeleccionado = sector;
                await ActualizaSubSectorActividadAndSeleccionaNiguno();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public IDictionary<int, string> ListadoSectorActividad
        {
            get { return _listadoSectorActividad; }
            private set { SetProperty(ref _listadoSectorActividad, value); }
        }

        /// <summary>
        /// Like every selection setter here, this one only re-evaluates ContinuarCommand. It does
        /// not reload subsectors; only SeleccionarSectorActividadCommand does that.
        /// </summary>
        public KeyValuePair<int, string> SectorActividadSeleccionado
        {
            get { return sectorActividadSeleccionado; }
            set
            {
                SetProperty(ref sectorActividadSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        #region SubSectorActividad
        public IMvxAsyncCommand<KeyValuePair<string, string>> SeleccionarSubSectorActividadCommand
        {
            get
            {
                return seleccionarSubSectorActividadCommand
                   ?? (seleccionarSubSectorActividadCommand = new MvxAsyncCommand<KeyValuePair<string, string>>(async (subSector) => { await ExecuteSeleccionarSubSectorActividadCommand(subSector); }));
            }
        }

        private async Task ExecuteSeleccionarSubSectorActividadCommand(KeyValuePair<string, string> subSector)
        {
            try
            {
                // Only assigns the choice. The setter's CanExecute refresh then decides whether
                // Continuar becomes available.
                SubSectorActividadSeleccionado = subSector;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public IDictionary<string, string> ListadoSubSectorActividad
        {
            get { return _listadoSubSectorActividad; }
            private set { SetProperty(ref _listadoSubSectorActividad, value); }
        }

        public KeyValuePair<string, string> SubSectorActividadSeleccionado
        {
            get { return subSectorActividadSeleccionado; }
            set
            {
                SetProperty(ref subSectorActividadSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        #region ActividadProfesional
        public IMvxAsyncCommand<KeyValuePair<int, string>> SeleccionarActividadProfesionalCommand
        {
            get
            {
                return seleccionarActividadProfesionalCommand
                   ?? (seleccionarActividadProfesionalCommand = new MvxAsyncCommand<KeyValuePair<int, string>>(async (actividad) => { await ExecuteSeleccionarActividadProfesionalCommand(actividad); }));
            }
        }

        private async Task ExecuteSeleccionarActividadProfesionalCommand(KeyValuePair<int, string> actividad)
        {
            try
            {
                // The list this value comes from is replaced whenever the employment type changes,
                // and that change resets the value to the placeholder.
                ActividadProfesionalSeleccionada = actividad;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public IDictionary<int, string> ListadoActividadProfesional
        {
            get { return _listadoActividadProfesional; }
            private set { SetProperty(ref _listadoActividadProfesional, value); }
        }

        /// <summary>
        /// All three employment types require a key greater than 0 here, so neither the placeholder
        /// nor the iOS default ever enables ContinuarCommand.
        /// </summary>
        public KeyValuePair<int, string> ActividadProfesionalSeleccionada
        {
            get { return actividadProfesionalSeleccionada; }
            set
            {
                SetProperty(ref actividadProfesionalSeleccionada, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        #region IngresoAnual
        public IMvxAsyncCommand<KeyValuePair<int, string>> SeleccionarIngresoAnualCommand
        {
            get
            {
                return seleccionarIngresoAnualCommand
                   ?? (seleccionarIngresoAnualCommand = new MvxAsyncCommand<KeyValuePair<int, string>>(async (ingresoAnual) => { await ExecuteSeleccionarIngresoAnualCommand(ingresoAnual); }));
            }
        }

        private async Task ExecuteSeleccionarIngresoAnualCommand(KeyValuePair<int, string> ingresoAnual)
        {
            try
            {
                // The income choice is required for every employment type, so this assignment can
                // enable or disable Continuar on its own.
                IngresoAnualSeleccionado = ingresoAnual;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Filled once in LoadListados from the manager's IngresosAnuales; it is not reloaded when
        /// the type changes.
        /// </summary>
        public IDictionary<int, string> ListadoIngresosAnuales
        {
            get { return _listadoIngresosAnuales; }
            private set { SetProperty(ref _listadoIngresosAnuales, value); }
        }

        public KeyValuePair<int, string> IngresoAnualSeleccionado
        {
            get { return ingresoAnualSeleccionado; }
            set
            {
                SetProperty(ref ingresoAnualSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion
        #region ActividadGeneradora
        public IMvxAsyncCommand<KeyValuePair<int, string>> SeleccionarActividadGeneradoraCommand
        {
            get
            {
                return seleccionarActividadGeneradoraCommand
                   ?? (seleccionarActividadGeneradoraCommand = new MvxAsyncCommand<KeyValuePair<int, string>>(async (actividadGeneradora) => { await ExecuteSeleccionarActividadGeneradoraCommand(actividadGeneradora); }));
            }
        }

        private async Task ExecuteSeleccionarActividadGeneradoraCommand(KeyValuePair<int, string> actividadGeneradora)
        {
            try
            {
                ActividadGeneradoraSeleccionada = actividadGeneradora;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Filled once in LoadListados from the manager's ActividadesIngresos, with the placeholder
        /// first on non-iOS.
        /// </summary>
        public IDictionary<int, string> ListadoActividadGeneradoraIngresos
        {
            get
            {

                return _listadoActividadGeneradoraIngresos;
            }
            private set { SetProperty(ref _listadoActividadGeneradoraIngresos, value); }
        }

        public KeyValuePair<int, string> ActividadGeneradoraSeleccionada
        {
            get { return actividadGeneradoraSeleccionada; }
            set
            {
                SetProperty(ref actividadGeneradoraSeleccionada, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion
        #region ProcedenciaFondos
        public IMvxAsyncCommand<KeyValuePair<int, string>> SeleccionarProcedenciaFondosCommand
        {
            get
            {
                return seleccionarProcedenciaFondosCommand
                   ?? (seleccionarProcedenciaFondosCommand = new MvxAsyncCommand<KeyValuePair<int, string>>(async (procedenciaFondos) => { await ExecuteSeleccionarProcedenciaFondosCommand(procedenciaFondos); }));
            }
        }

        private async Task ExecuteSeleccionarProcedenciaFondosCommand(KeyValuePair<int, string> procedenciaFondos)
        {
            try
            {
                // The source-of-funds choice is required for every employment type.
                ProcedenciaFondosSeleccionado = procedenciaFondos;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Filled once in LoadListados from the manager's ProcedenciasIngresos, with the
        /// placeholder first on non-iOS.
        /// </summary>
        public IDictionary<int, string> ListadoProcedenciaFondosTalvotix
        {
            get
            {
                return _listadoProcedenciaFondosTalvotix;
            }

            private set { SetProperty(ref _listadoProcedenciaFondosTalvotix, value); }
        }

        public KeyValuePair<int, string> ProcedenciaFondosSeleccionado
        {
            get { return procedenciaFondosSeleccionado; }
            set
            {
                SetProperty(ref procedenciaFondosSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        public IMvxAsyncCommand VolverCommand
        {
            get
            {
                return _volverCommand
                    ?? (_volverCommand = new MvxAsyncCommand(async () => { await ExecuteVolverCommand(); }));
            }
        }
        /// <summary>
        /// Shows a confirmation dialog first; declining it changes nothing. After confirmation, the
        /// state is read for the document number of the audit event, which is handed to
        /// LogExceptions without being awaited. The onboarding process is then cancelled and the
        /// user is sent to the public home.
        /// </summary>
        private async Task ExecuteVolverCommand()
        {
            try
            {
                bool salir = await NavigationServiceExtension.ShowConfirmationCustomDialogAsync(
                _navigationService,
                GetLocalizedSharedText("EstasSeguroDescripcion"),
                GetLocalizedSharedText("EstasSeguro"),
                GetLocalizedSharedText("Salir"),
                GetLocalizedSharedText("Cancelar"),
                isInformationDialog: false,
                blockTouchDismissal: false);

                if (salir)
                {
                    var _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
                    var estado = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                    Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.OnboardingSobreMiDatosProfesionalVolver, "", estado.Contacto.NumeroDocumento, "").LogExceptions();
                    await _onBoardingManager.CancelarProceso();
                    RequestNavigateToHomePublica(false);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public IMvxAsyncCommand AyudaCommand
        {
            get
            {
                return _ayudaCommand
                    ?? (_ayudaCommand = new MvxAsyncCommand(async () => { await ExecuteAyudaCommand(); }));
            }
        }
        /// <summary>
        /// Opens the help screen on top of this one; no form state changes here.
        /// </summary>
        private async Task ExecuteAyudaCommand()
        {
            try
            {
                await _navigationService.Navigate<OnBoardingAyudaViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Platform back navigation goes through the same confirmation and cancellation as
        /// VolverCommand. Leaving this screen by either route therefore ends the onboarding once
        /// the user confirms.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteVolverCommand();
        }
    }
}
