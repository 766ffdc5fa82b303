/*
 * Collects the data for a new appointment with a manager: a topic, a subject, a date, a time slot
 * and a mode (phone, video call or in person). The appointment is then sent through the manager
 * service. Initialize loads the master data and fills the topic list and an empty hour list.
 * Picking a date fetches that day's agenda into agendaGestor, sets Fecha and rebuilds the hour
 * list. The mode setters rebuild that list again and keep the three modes mutually exclusive.
 * Every property the submit guard reads re-evaluates SolicitarCitaCommand. On success the form
 * moves to the confirmation screen, and closing returns a false BoolViewModelResult.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class MiGestorCitasCrearViewModel : BaseReturnableWizardViewModel<MiGestorCitasCrearViewModelArgs, BoolViewModelResult>
    {
        /// <summary>
        /// Computed once when the view model is built, as today's midnight plus three months. It
        /// stays fixed even if the screen stays open past midnight.
        /// </summary>
        private readonly DateTime FECHA_LIMITE_CALENDARIO = DateTime.Now.Date.AddMonths(3);
        private readonly IMiGestorManager _miGestorManager;
        /// <summary>
        /// The agenda of the last date fetched. It is written just before Fecha, so whenever Fecha
        /// has a value this holds that day's slots.
        /// </summary>
        private ObtenerAgendaGestorDiaResponse agendaGestor;
        /// <summary>
        /// The submit guard rejects a subject longer than this, so 41 characters disables the
        /// request button.
        /// </summary>
        public const int MAX_LENGTH_ASUNTO = 40;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar
        {
            get => true;
        }

        public MiGestorCitasCrearViewModel() : base()
        {
            // These assignments go to the backing fields so that no setter runs yet. Phone mode
            // starts selected, and the address and notes start as empty strings rather than null,
            // so CrearCita receives empty text when they are never edited.
            _telefonica = true;
            _direccion = string.Empty;
            _observaciones = string.Empty;

            _miGestorManager = Mvx.IoCProvider.Resolve<IMiGestorManager>();
        }

        /// <summary>
        /// Master data is awaited before topics and appointment types are read from the manager.
        /// Any failure is passed to the shared error handler, and IsBusy is cleared in every case
        /// by the finally block.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                await _miGestorManager.DatosMaestros();
                Temas = GenerarListadoConValorPorDefecto(_miGestorManager.Temas(), GetLocalizedText("EligeUna"));

                HorasDisponibles = HoraPorDefecto();

                // The in-person option is offered only when the types list contains key 02, and
                // the video option below only when it contains 03. Phone is not checked and stays
                // available; these codes match the ones sent by ExecuteSolicitarCitaCommand.
                var tipoCita = _miGestorManager.TiposCita().FirstOrDefault(x => x.Key == "02");
                GestorPresencial = !string.IsNullOrEmpty(tipoCita.Key);

                tipoCita = _miGestorManager.TiposCita().FirstOrDefault(x => x.Key == "03");
                GestorVideollamada = !string.IsNullOrEmpty(tipoCita.Key);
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
        /// Builds a picker source keyed by code. Outside iOS a placeholder with key 0 comes first,
        /// holding defValue or the shared default text. The submit guard treats key 0 as no
        /// selection. Dictionary.Add throws if the data repeats a key or contains its own key 0
        /// there.
        /// </summary>
        private Dictionary<string, string> GenerarListadoConValorPorDefecto(IEnumerable<KeyValuePair<string, string>> data, string defValue = null)
        {
            Dictionary<string, string> list = new Dictionary<string, string>();

            if (!App.IsiOS())
            {
                list.Add("0", string.IsNullOrEmpty(defValue) ? GetLocalizedSharedText("SeleccionaPorDefecto") : defValue);
            }

            foreach (KeyValuePair<string, string> item in data)
            {
                list.Add(item.Key, item.Value);
            }

            return list;
        }

        /// <summary>
        /// Builds the hour picker source, with each slot as both key and text. ContainsKey drops
        /// repeated slots, so two equal entries appear once. As a side effect it sets
        /// HorasPlaceHolder: with a date chosen but no slots it shows the no-hours text, otherwise
        /// defValue.
        /// </summary>
        private Dictionary<string, string> GenerarListadoHorasConValorPorDefecto(IEnumerable<string> data, string defValue = null)
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            defValue = defValue ?? GetLocalizedSharedText("SeleccionaPorDefecto");

            HorasPlaceHolder = (Fecha.HasValue && !data.Any()) ? GetLocalizedText("NoHorasDisponibles") : defValue;

            if (!App.IsiOS())
            {
                list.Add("0", HorasPlaceHolder);
            }


            foreach (string item in data)
            {
                if (!list.ContainsKey(item))
                {
                    list.Add(item, item);
                }
            }

            return list;
        }

        /// <summary>
        /// Used at start-up while Fecha is still null, so the placeholder is the pick-an-hour text
        /// and the list holds at most the key 0 entry.
        /// </summary>
        private Dictionary<string, string> HoraPorDefecto()
        {
            return GenerarListadoHorasConValorPorDefecto(new List<string>(), GetLocalizedText("EligeHora"));
        }

        public void CargarHorariosDisponibles()
        {
            // Fecha is set only once its agenda has been fetched, so this guard stops the mode
            // setters from reading agendaGestor before any agenda has been loaded.
            if (Fecha != null)
            {
                // Phone and video calls both draw from the phone slots, and only in-person uses
                // the in-person slots. Both lists are sorted as text.
                if (Telefonica || Videollamada)
                {
                    HorasDisponibles = GenerarListadoHorasConValorPorDefecto(agendaGestor.Agenda.HuecosTelefonicos.OrderBy(x => x), GetLocalizedText("EligeHora"));
                }
                else
                {
                    HorasDisponibles = GenerarListadoHorasConValorPorDefecto(agendaGestor.Agenda.HuecosPresenciales.OrderBy(x => x), GetLocalizedText("EligeHora"));
                }
                // Resets the chosen hour to the first entry of the rebuilt list. With an empty
                // list FirstOrDefault gives a pair whose Key is null, which the submit guard
                // rejects.
                SeleccionarHoraCommand.Execute(HorasDisponibles.FirstOrDefault());
            }
        }

        private IDictionary<string, string> _temas;
        public IDictionary<string, string> Temas
        {
            get => _temas;
            set => SetProperty(ref _temas, value);
        }

        private KeyValuePair<string, string> _temaSeleccionado;
        public KeyValuePair<string, string> TemaSeleccionado
        {
            get => _temaSeleccionado;
            set
            {
                SetProperty(ref _temaSeleccionado, value);
                SolicitarCitaCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand<KeyValuePair<string, string>> _seleccionarTemaCommand;
        public IMvxAsyncCommand<KeyValuePair<string, string>> SeleccionarTemaCommand => _seleccionarTemaCommand ??
            (_seleccionarTemaCommand = new MvxAsyncCommand<KeyValuePair<string, string>>(
                async (tema) => await ExecuteSeleccionarTemaCommand(tema)));

        /// <summary>
        /// Compares by Key only, so picking the topic already selected changes nothing and raises
        /// no notification.
        /// </summary>
        private async Task ExecuteSeleccionarTemaCommand(KeyValuePair<string, string> tema)
        {
            try
            {
                //para evitar bucles infinitos al ejecutar el %if del spinner/picker
                if (TemaSeleccionado.Key != tema.Key)
                {
                    TemaSeleccionado = tema;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private string _asunto;
        public string Asunto
        {
            get => _asunto;
            set
            {
                SetProperty(ref _asunto, value);
                SolicitarCitaCommand.RaiseCanExecuteChanged();
            }
        }

        private DateTime? _fecha;
        public DateTime? Fecha
        {
            get => _fecha;
            set
            {
                // FechaStr is computed from Fecha, so it must be announced here for the bound
                // label to refresh.
                SetProperty(ref _fecha, value);
                RaisePropertyChanged(nameof(this.FechaStr));
                SolicitarCitaCommand.RaiseCanExecuteChanged();
            }
        }

        public string FechaStr
        {
            get => Fecha != null ? ((DateTime)Fecha).ToString("dd/MM/yyyy") : string.Empty;
        }

        private IMvxAsyncCommand _seleccionarFechaCommand;
        public IMvxAsyncCommand SeleccionarFechaCommand => _seleccionarFechaCommand ??
            (_seleccionarFechaCommand = new MvxAsyncCommand(
                async () => await ExecuteSeleccionarFechaCommand()));

        /// <summary>
        /// The picker allows dates from tomorrow up to the fixed limit and opens on the current
        /// date or on tomorrow.
        /// </summary>
        private async Task ExecuteSeleccionarFechaCommand()
        {
            try
            {
                var dialogConfig = new DatePickerDialogConfig
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    MinimumDate = DateTime.Now.AddDays(1),
                    MaximumDate = FECHA_LIMITE_CALENDARIO,
                    SelectedDate = Fecha ?? DateTime.Now.AddDays(1),
                };

                DateTime? fecha = await _dialogService.DatePickerAsync(dialogConfig);

                // A cancelled picker returns null and is ignored. Choosing the same day as the
                // current Fecha is also ignored, so the agenda is not fetched again.
                if (fecha != null && !(Fecha != null && Fecha.Value.SameDayMonthYear(fecha.Value)))
                {
                    IsBusy = true;

                    // The manager email comes from the navigation arguments and is null when none
                    // were passed.
                    var emailGestor = InputParameter?.EmailGestor ?? null;
                    // The agenda is fetched before Fecha is assigned. If the call throws, the
                    // previous date, agenda and hour list all stay as they were.
                    agendaGestor = await _miGestorManager.ObtenerAgendaGestorDia(fecha.Value, emailGestor);
                    Fecha = fecha;
                    CargarHorariosDisponibles();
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

        private IDictionary<string, string> _horasDisponibles;
        public IDictionary<string, string> HorasDisponibles
        {
            get => _horasDisponibles;
            set => SetProperty(ref _horasDisponibles, value);
        }

        private KeyValuePair<string, string> _horaSeleccionada;
        public KeyValuePair<string, string> HoraSeleccionada
        {
            get => _horaSeleccionada;
            set
            {
                SetProperty(ref _horaSeleccionada, value);
                SolicitarCitaCommand.RaiseCanExecuteChanged();
            }
        }

        private string _horasPlaceHolder;
        public string HorasPlaceHolder
        {
            get => _horasPlaceHolder;
            set => SetProperty(ref _horasPlaceHolder, value);
        }

        private IMvxCommand<KeyValuePair<string, string>> _seleccionarHoraCommand;
        public IMvxCommand<KeyValuePair<string, string>> SeleccionarHoraCommand => _seleccionarHoraCommand ??
            (_seleccionarHoraCommand = new MvxCommand<KeyValuePair<string, string>>(
                (hora) => ExecuteSeleccionarHoraCommand(hora)));

        /// <summary>
        /// A plain synchronous command, because the setter's change notification is the only work
        /// needed.
        /// </summary>
        private void ExecuteSeleccionarHoraCommand(KeyValuePair<string, string> hora)
        {
            HoraSeleccionada = hora;
        }

        private bool _telefonica;
        public bool Telefonica
        {
            get => _telefonica;
            set
            {
                // Turning a mode on switches the other two off through their setters. Each of
                // those setters reloads the hours too, so the list may be rebuilt several times
                // before this setter's own reload settles it. Phone and video clear the address,
                // because only in-person needs one.
                SetProperty(ref _telefonica, value);
                if (value)
                {
                    Direccion = string.Empty;

                    Videollamada = false;
                    Presencial = false;
                }

                CargarHorariosDisponibles();
                SolicitarCitaCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _presencial;
        public bool Presencial
        {
            get => _presencial;
            set
            {
                // In-person mode keeps the address already typed, and the submit guard then
                // requires it to be non-empty.
                SetProperty(ref _presencial, value);
                if (value)
                {
                    Telefonica = false;
                    Videollamada = false;
                }

                CargarHorariosDisponibles();
                SolicitarCitaCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _videollamada;
        public bool Videollamada
        {
            get => _videollamada;
            set
            {
                SetProperty(ref _videollamada, value);
                if (value)
                {
                    Direccion = string.Empty;

                    Telefonica = false;
                    Presencial = false;
                }

                CargarHorariosDisponibles();
                SolicitarCitaCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _gestorPresencial;
        public bool GestorPresencial
        {
            get => _gestorPresencial;
            set
            {
                SetProperty(ref _gestorPresencial, value);
            }
        }

        private bool _gestorVideollamada;
        public bool GestorVideollamada
        {
            get => _gestorVideollamada;
            set
            {
                SetProperty(ref _gestorVideollamada, value);
            }
        }

        private string _direccion;
        public string Direccion
        {
            get => _direccion;
            set
            {
                SetProperty(ref _direccion, value);
                SolicitarCitaCommand.RaiseCanExecuteChanged();
            }
        }

        private string _observaciones;
        public string Observaciones
        {
            get => _observaciones;
            set => SetProperty(ref _observaciones, value);
        }

        private IMvxAsyncCommand _solicitarCitaCommand;
        public IMvxAsyncCommand SolicitarCitaCommand => _solicitarCitaCommand ??
            (_solicitarCitaCommand = new MvxAsyncCommand(
                async () => await ExecuteSolicitarCitaCommand(),
                () => CanExecuteSolicitarCitaCommand()));

        /// <summary>
        /// Builds the appointment from the form and sends it. Errors go to the shared handler
        /// without closing the screen.
        /// </summary>
        private async Task ExecuteSolicitarCitaCommand()
        {
            try
            {
                IsBusy = true;

                // The hour key is read as hours and minutes, so 10:30 gives hh 10 and mm 30,
                // combined with Fecha's day at zero seconds. The guard ensures the key is neither
                // null nor the 0 placeholder before this runs.
                var hh = int.Parse(HoraSeleccionada.Key.Split(':').First());
                var mm = int.Parse(HoraSeleccionada.Key.Split(':').Last());
                DateTime fechaHora = new DateTime(Fecha.Value.Year, Fecha.Value.Month, Fecha.Value.Day, hh, mm, 0);

                // Type codes: phone 01, video 03, and in-person 02 as the fallback when neither of
                // the other flags is set.
                string tipo;
                if (Telefonica)
                {
                    tipo = "01";
                }
                else if (Videollamada)
                {
                    tipo = "03";
                }
                else
                {
                    tipo = "02";
                }

                await _miGestorManager.CrearCita(TemaSeleccionado.Key, Asunto, fechaHora, tipo, Direccion, Observaciones);

                await _navigationService.Navigate<MiGestorCitasConfirmacionViewModel>();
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
        /// <summary>
        /// In-person mode requires an address, while phone and video do not. For example,
        /// Presencial with an empty Direccion returns false. The topic and hour must be real
        /// entries, not null keys or the 0 placeholders. The subject must be 1 to 40 characters,
        /// the date must not be before today, and at least one mode must be on.
        /// </summary>
        private bool CanExecuteSolicitarCitaCommand()
        {
            var retVal = (Telefonica || Videollamada || !string.IsNullOrEmpty(Direccion));


            return retVal &&
                TemaSeleccionado.Key != null && TemaSeleccionado.Key != "0" &&
                !string.IsNullOrEmpty(Asunto) &&
                Asunto.Length <= MAX_LENGTH_ASUNTO &&
                Fecha != null && Fecha.Value.Date >= DateTime.Now.Date &&
                 HoraSeleccionada.Key != null && HoraSeleccionada.Key != "0" &&
                (Telefonica || Presencial || Videollamada);
        }

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??
            (_cerrarCommand = new MvxAsyncCommand(
            async () => await ExecuteCerrarCommand()));

        /// <summary>
        /// Closes with a false result, so the caller learns no appointment was created. Failures go
        /// to the shared handler.
        /// </summary>
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.Close(this, new BoolViewModelResult(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Back navigation goes through CerrarCommand and so gets its error handling, whereas
        /// cancelling closes directly without it.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return CerrarCommand.ExecuteAsync();
        }
        public override Task<bool> OnCancelRequested()
        {
            return _navigationService.Close(this, new BoolViewModelResult(false));
        }
    }
}
