/*
 * Holds the state of a conversation filter form: a free-text subject, a topic chosen from a
 * key/value map, and a date condition. The date condition is either an explicit start/end pair or
 * one of four preset periods. The setters keep that condition exclusive: choosing a preset clears
 * the other presets and both dates, and entering a date clears every preset. Each change asks the
 * owner-injected FiltrarCommand to query CanExecute again, and Valido reports whether at least one
 * usable criterion is present. Dates are picked through an IDialogService resolved from the
 * MvvmCross IoC container.
 */
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class MiGestorConversacionesFiltroViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// KEY_ASUNTO, KEY_FECHA_INICIO and KEY_FECHA_FIN equal their property names and are passed
        /// to SetProperty as the notification name. Changing those strings would change the
        /// property name sent to bindings.
        /// </summary>
        public const string KEY_ASUNTO = "Asunto";
        public const string KEY_TEMA = "Tema";
        public const string KEY_FECHA_INICIO = "FechaInicio";
        public const string KEY_FECHA_FIN = "FechaFin";
        public const string KEY_MES_ACTUAL = "MesActual";
        public const string KEY_MES_ANTERIOR = "MesAnterior";
        public const string KEY_ULTIMOS_90_DIAS = "Ultimos90Dias";
        public const string KEY_ANIO_ACTUAL = "AnioActual";

        private string _asunto;
        public string Asunto
        {
            get { return _asunto; }
            set
            {
                SetProperty(ref _asunto, value, KEY_ASUNTO);
                // The null-conditional call lets the subject be set before the owner assigns
                // FiltrarCommand.
                FiltrarCommand?.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Map of topics offered for selection. TemaSeleccionado holds one of its entries, and
        /// Valido does not count a key of "0" as a topic choice.
        /// </summary>
        private IDictionary<string, string> _temas;
        public IDictionary<string, string> Temas
        {
            get { return _temas; }
            set { SetProperty(ref _temas, value); }
        }

        private KeyValuePair<string, string>? _temaSeleccionado;
        public KeyValuePair<string, string>? TemaSeleccionado
        {
            get { return _temaSeleccionado; }
            set
            {
                SetProperty(ref _temaSeleccionado, value);
                FiltrarCommand?.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand<KeyValuePair<string, string>> _seleccionarTemaCommand;
        public IMvxCommand<KeyValuePair<string, string>> SeleccionarTemaCommand
        {
            // Built on first read, it routes the tapped entry through the TemaSeleccionado setter
            // so that FiltrarCommand is queried again.
            get { return _seleccionarTemaCommand ?? (_seleccionarTemaCommand = new MvxCommand<KeyValuePair<string, string>>(tema => ExecuteSeleccionarTemaCommand(tema))); }
        }
        private void ExecuteSeleccionarTemaCommand(KeyValuePair<string, string> tema)
        {
            TemaSeleccionado = tema;
        }

        private DateTime? _fechaInicio;
        public DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set
            {
                SetProperty(ref _fechaInicio, value, KEY_FECHA_INICIO);
                // Only a non-null date clears the presets, and clearing a date leaves them alone,
                // which lets the preset setters null both dates without undoing themselves. Each
                // preset cleared here calls FiltrarCommand without a null check, so FiltrarCommand
                // must be assigned before a date is set.
                if (value != null)
                {
                    MesActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;
                }
                RaisePropertyChanged(nameof(FechaInicioString));
                FiltrarCommand?.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Two-digit day and month with a four-digit year. Returns null, not an empty string, when
        /// no start date is set.
        /// </summary>
        public string FechaInicioString => FechaInicio?.ToString("dd/MM/yyyy");

        private IMvxAsyncCommand _seleccionarFechaInicioCommand;
        public IMvxAsyncCommand SeleccionarFechaInicioCommand
        {
            get { return _seleccionarFechaInicioCommand ?? (_seleccionarFechaInicioCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaInicioCommand())); }
        }
        /// <summary>
        /// Opens the date picker on the current start date, or on today if none is set. A null
        /// result (cancel) keeps the previous date. Any exception from resolving the service or
        /// showing the dialog clears the start date instead.
        /// </summary>
        private async Task ExecuteSeleccionarFechaInicioCommand()
        {
            try
            {
                var dialogService = Mvx.IoCProvider.Resolve<IDialogService>();
                var result = await dialogService
                    .DatePickerAsync(new DatePickerDialogConfig
                    {
                        CancelText = GetLocalizedSharedText("Cancelar"),
                        OkText = GetLocalizedSharedText("Aceptar"),
                        IsCancellable = true,
                        SelectedDate = FechaInicio ?? DateTime.Now
                    });
                if (result != null)
                {
                    FechaInicio = result;
                }
            }
            catch (Exception)
            {
                FechaInicio = null;
            }
        }

        private DateTime? _fechaFin;
        public DateTime? FechaFin
        {
            get { return _fechaFin; }
            set
            {
                SetProperty(ref _fechaFin, value, KEY_FECHA_FIN);
                // Same exclusivity rule as FechaInicio: a non-null end date clears every preset.
                if (value != null)
                {
                    MesActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;
                }
                RaisePropertyChanged(nameof(FechaFinString));
                FiltrarCommand?.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Same format as FechaInicioString, and null when no end date is set.
        /// </summary>
        public string FechaFinString => FechaFin?.ToString("dd/MM/yyyy");

        private IMvxAsyncCommand _seleccionarFechaFinCommand;
        public IMvxAsyncCommand SeleccionarFechaFinCommand
        {
            get { return _seleccionarFechaFinCommand ?? (_seleccionarFechaFinCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaFinCommand())); }
        }
        /// <summary>
        /// Works like the start-date picker: it opens on FechaFin or today, ignores a cancelled
        /// pick, and clears FechaFin on any exception.
        /// </summary>
        private async Task ExecuteSeleccionarFechaFinCommand()
        {
            try
            {
                var dialogService = Mvx.IoCProvider.Resolve<IDialogService>();
                var result = await dialogService
                    .DatePickerAsync(new DatePickerDialogConfig
                    {
                        CancelText = GetLocalizedSharedText("Cancelar"),
                        OkText = GetLocalizedSharedText("Aceptar"),
                        IsCancellable = true,
                        SelectedDate = FechaFin ?? DateTime.Now
                    });
                if (result != null)
                {
                    FechaFin = result;
                }
            }
            catch (Exception)
            {
                FechaFin = null;
            }
        }

        private bool _mesAnteriorSeleccionado;
        public bool MesAnteriorSeleccionado
        {
            get { return _mesAnteriorSeleccionado; }
            set
            {
                SetProperty(ref _mesAnteriorSeleccionado, value);
                // The cascade runs only on true. The other presets receive false, so their setters
                // skip this block and the chain stops after one level. For example, choosing the
                // previous month while the current month was on sets MesActualSeleccionado to
                // false, then nulls FechaInicio and FechaFin, whose setters also skip clearing
                // because the value is null.
                if (value == true)
                {
                    MesActualSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;
                    FechaInicio = null;
                    FechaFin = null;
                }
                // Called without a null check in all four preset setters, so FiltrarCommand must
                // exist before any preset changes, including the false values written by the
                // cascades.
                FiltrarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand _seleccionarMesAnteriorCommand;
        public IMvxCommand SeleccionarMesAnteriorCommand
        {
            get { return _seleccionarMesAnteriorCommand ?? (_seleccionarMesAnteriorCommand = new MvxCommand(() => ExecuteSeleccionarMesAnteriorCommand())); }
        }
        private void ExecuteSeleccionarMesAnteriorCommand()
        {
            MesAnteriorSeleccionado = true;
        }

        private bool _MesActualSeleccionado;
        public bool MesActualSeleccionado
        {
            get { return _MesActualSeleccionado; }
            set
            {
                SetProperty(ref _MesActualSeleccionado, value);
                // Same exclusive-choice cascade as the other presets.
                if (value == true)
                {
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;
                    FechaInicio = null;
                    FechaFin = null;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand _seleccionarMesActualCommand;
        public IMvxCommand SeleccionarMesActualCommand
        {
            get { return _seleccionarMesActualCommand ?? (_seleccionarMesActualCommand = new MvxCommand(() => ExecuteSeleccionarMesActualCommand())); }
        }
        private void ExecuteSeleccionarMesActualCommand()
        {
            MesActualSeleccionado = true;
        }

        private bool _Ultimos90DiasSeleccionado;
        public bool Ultimos90DiasSeleccionado
        {
            get { return _Ultimos90DiasSeleccionado; }
            set
            {
                SetProperty(ref _Ultimos90DiasSeleccionado, value);
                if (value == true)
                {
                    MesAnteriorSeleccionado = false;
                    MesActualSeleccionado = false;
                    AnioActualSeleccionado = false;
                    FechaInicio = null;
                    FechaFin = null;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand _seleccionarUltimos90DiasCommand;
        public IMvxCommand SeleccionarUltimos90DiasCommand
        {
            get { return _seleccionarUltimos90DiasCommand ?? (_seleccionarUltimos90DiasCommand = new MvxCommand(() => ExecuteSeleccionarUltimos90DiasCommand())); }
        }
        private void ExecuteSeleccionarUltimos90DiasCommand()
        {
            Ultimos90DiasSeleccionado = true;
        }

        private bool _AnioActualSeleccionado;
        public bool AnioActualSeleccionado
        {
            get { return _AnioActualSeleccionado; }
            set
            {
                SetProperty(ref _AnioActualSeleccionado, value);
                if (value == true)
                {
                    MesActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    FechaInicio = null;
                    FechaFin = null;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand _seleccionarAnioActualCommand;
        public IMvxCommand SeleccionarAnioActualCommand
        {
            get { return _seleccionarAnioActualCommand ?? (_seleccionarAnioActualCommand = new MvxCommand(() => ExecuteSeleccionarAnioActualCommand())); }
        }
        private void ExecuteSeleccionarAnioActualCommand()
        {
            AnioActualSeleccionado = true;
        }

        private IMvxAsyncCommand _filtrarCommand;
        /// <summary>
        /// Injected by the owner, not built here. The setters above only ask it to query CanExecute
        /// again.
        /// </summary>
        public IMvxAsyncCommand FiltrarCommand
        {
            get { return _filtrarCommand; }
            set { SetProperty(ref _filtrarCommand, value); }
        }

        /// <summary>
        /// True when any one criterion is usable. The date part uses the explicit range when both
        /// dates exist and the start is not after the end. Otherwise it falls back to whether any
        /// preset is on, so a lone start or end date counts for nothing. For example, an empty
        /// subject, topic key "0" and a range whose start is later than its end give false, while
        /// the same form with a non-empty subject gives true.
        /// </summary>
        public bool Valido
        {
            get
            {
                var filtroFechas = FechaInicio != null && FechaFin != null
                    ? FechaInicio.Value <= FechaFin.Value
                    : MesActualSeleccionado ||
                    MesAnteriorSeleccionado ||
                    Ultimos90DiasSeleccionado ||
                    AnioActualSeleccionado;
                return (!string.IsNullOrEmpty(Asunto)
                    || (TemaSeleccionado != null
                        && TemaSeleccionado.Value.Key != "0"))
                    || filtroFechas;
            }
        }
    }
}
