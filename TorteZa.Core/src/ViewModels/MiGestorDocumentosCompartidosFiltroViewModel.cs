/*
 * Holds the criteria for filtering shared documents: free text, a topic chosen from a dictionary,
 * a custom date range picked through date dialogs, and four preset periods. The property setters
 * keep the period choices consistent. Selecting a preset clears the other presets and both dates,
 * and setting a date clears every preset. Each criterion setter asks FiltrarCommand, which is
 * assigned from outside through its setter, to re-query whether it can run. Valido reports whether
 * at least one usable criterion is present.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class MiGestorDocumentosCompartidosFiltroViewModel
        : ParcialBaseViewModel
    {
        /// <summary>
        /// The two date keys match the names of the FechaInicio and FechaFin properties, so change
        /// notifications raised with them reach bindings on those properties.
        /// </summary>
        public const string KEY_NOMBRE = "Nombre";
        public const string KEY_TEMA = "Tema";
        public const string KEY_FECHA_INICIO = "FechaInicio";
        public const string KEY_FECHA_FIN = "FechaFin";
        public const string KEY_MES_ACTUAL = "MesActual";
        public const string KEY_MES_ANTERIOR = "MesAnterior";
        public const string KEY_ULTIMOS_90_DIAS = "Ultimos90Dias";
        public const string KEY_ANIO_ACTUAL = "AnioActual";

        /// <summary>
        /// Free-text criterion; any non-empty value alone is enough to make Valido true.
        /// </summary>
        private string _campoLibre;
        public string CampoLibre
        {
            get => _campoLibre;
            set
            {
                SetProperty(ref _campoLibre, value);
                // Null-conditional because FiltrarCommand may not have been assigned yet when
                // bindings first push values.
                FiltrarCommand?.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Topic options as key/value pairs, which the selection command passes back whole.
        /// </summary>
        private IDictionary<string, string> _temas;
        public IDictionary<string, string> Temas
        {
            get => _temas;
            set => SetProperty(ref _temas, value);
        }

        /// <summary>
        /// Nullable so that "no topic chosen" differs from a chosen pair; Valido also treats a pair
        /// whose key is "0" as no topic.
        /// </summary>
        private KeyValuePair<string, string>? _temaSeleccionado;
        public KeyValuePair<string, string>? TemaSeleccionado
        {
            get => _temaSeleccionado;
            set { SetProperty(ref _temaSeleccionado, value); FiltrarCommand?.RaiseCanExecuteChanged(); }
        }

        IMvxCommand<KeyValuePair<string, string>> _seleccionarTemaCommand;
        public IMvxCommand<KeyValuePair<string, string>> SeleccionarTemaCommand
        {
            get
            {
                // Created on first access and cached, so every binding gets the same command
                // instance.
                _seleccionarTemaCommand = _seleccionarTemaCommand ??
                    new MvxCommand<KeyValuePair<string, string>>(
                        tema => ExecuteSeleccionarTemaCommand(tema),
                        tema => CanExecuteSeleccionarTemaCommand(tema));
                return _seleccionarTemaCommand;
            }
        }
        void ExecuteSeleccionarTemaCommand(KeyValuePair<string, string> tema)
        {
            TemaSeleccionado = tema;
        }
        /// <summary>
        /// A default KeyValuePair has a null key, so an empty or default entry cannot be selected.
        /// </summary>
        private bool CanExecuteSeleccionarTemaCommand(KeyValuePair<string, string> opcion)
        {
            return opcion.Key != null;
        }

        private DateTime? _fechaInicio;
        public DateTime? FechaInicio
        {
            get => _fechaInicio;
            set
            {
                // The explicit name makes the notification match the property even though the call
                // is not made from a method named FechaInicio.
                SetProperty(ref _fechaInicio, value, KEY_FECHA_INICIO);
                // Only a non-null date clears the presets. Setting a date to null leaves them
                // alone, which lets a preset setter clear both dates without undoing itself. For
                // example, MesActualSeleccionado = true sets FechaInicio = null, and this branch
                // is skipped.
                if (value != null)
                {
                    MesActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;
                }
                // FechaInicioString is computed from FechaInicio, so it gets no notification of
                // its own unless it is raised here.
                RaisePropertyChanged(nameof(FechaInicioString));
                FiltrarCommand?.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Null when no start date is set; otherwise day/month/year with two-digit day and month.
        /// </summary>
        public string FechaInicioString => FechaInicio?.ToString("dd/MM/yyyy");

        IMvxAsyncCommand _seleccionarFechaInicioCommand;
        public IMvxAsyncCommand SeleccionarFechaInicioCommand
        {
            get
            {
                _seleccionarFechaInicioCommand = _seleccionarFechaInicioCommand ??
                    new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaInicioCommand());
                return _seleccionarFechaInicioCommand;
            }
        }
        /// <summary>
        /// Resolves the dialog service on every call. The picker opens on the current start date,
        /// or on today if none is set. Future dates cannot be picked. A null result, as on cancel,
        /// leaves the date unchanged, while any exception resets it to null.
        /// </summary>
        async Task ExecuteSeleccionarFechaInicioCommand()
        {
            try
            {
                var dialogService = Mvx.IoCProvider.Resolve<IDialogService>();
                var datePickerDialogConfig = new DatePickerDialogConfig();

                datePickerDialogConfig.CancelText = GetLocalizedSharedText("Cancelar");
                datePickerDialogConfig.OkText = GetLocalizedSharedText("Aceptar");
                datePickerDialogConfig.IsCancellable = true;
                datePickerDialogConfig.SelectedDate = FechaInicio ?? DateTime.Now;
                datePickerDialogConfig.MaximumDate = DateTime.Now;

                var date = await dialogService.DatePickerAsync(datePickerDialogConfig);

                if (date != null)
                    FechaInicio = date;
            }
            catch (Exception ex)
            {
                FechaInicio = null;
            }
        }

        /// <summary>
        /// Mirrors FechaInicio. Nothing here stops the end date from falling before the start date;
        /// Valido checks the order instead.
        /// </summary>
        private DateTime? _fechaFin;
        public DateTime? FechaFin
        {
            get => _fechaFin;
            set
            {
                SetProperty(ref _fechaFin, value, KEY_FECHA_FIN);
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

        public string FechaFinString => FechaFin?.ToString("dd/MM/yyyy");

        IMvxAsyncCommand _seleccionarFechaFinCommand;
        public IMvxAsyncCommand SeleccionarFechaFinCommand
        {
            get
            {
                _seleccionarFechaFinCommand = _seleccionarFechaFinCommand ??
                    new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaFinCommand());
                return _seleccionarFechaFinCommand;
            }
        }
        async Task ExecuteSeleccionarFechaFinCommand()
        {
            try
            {
                var dialogService = Mvx.IoCProvider.Resolve<IDialogService>();
                var datePickerDialogConfig = new DatePickerDialogConfig();

                datePickerDialogConfig.CancelText = GetLocalizedSharedText("Cancelar");
                datePickerDialogConfig.OkText = GetLocalizedSharedText("Aceptar");
                datePickerDialogConfig.IsCancellable = true;
                // The end-date picker applies the same rules as the start-date picker, including
                // the upper limit of now.
                datePickerDialogConfig.SelectedDate = FechaFin ?? DateTime.Now;
                datePickerDialogConfig.MaximumDate = DateTime.Now;

                var date = await dialogService.DatePickerAsync(datePickerDialogConfig);

                if (date != null)
                    FechaFin = date;
            }
            catch (Exception ex)
            {
                FechaFin = null;
            }
        }

        /// <summary>
        /// The four preset flags are mutually exclusive. Turning one on sets the others to false,
        /// and those nested setters stop there because they only cascade on true. Turning one off
        /// changes nothing else.
        /// </summary>
        private bool _mesAnteriorSeleccionado;
        public bool MesAnteriorSeleccionado
        {
            get => _mesAnteriorSeleccionado;
            set
            {
                SetProperty(ref _mesAnteriorSeleccionado, value);
                if (value)
                {
                    MesActualSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;
                    // Clearing the dates goes through their setters, so FechaInicioString and
                    // FechaFinString are refreshed as well.
                    FechaInicio = null;
                    FechaFin = null;
                }
                FiltrarCommand?.RaiseCanExecuteChanged();
            }
        }

        IMvxCommand _seleccionarMesAnteriorCommand;
        public IMvxCommand SeleccionarMesAnteriorCommand
        {
            get
            {
                _seleccionarMesAnteriorCommand = _seleccionarMesAnteriorCommand ??
                    new MvxCommand(() => ExecuteSeleccionarMesAnteriorCommand());
                return _seleccionarMesAnteriorCommand;
            }
        }
        /// <summary>
        /// The command only ever sets the flag to true; a preset is switched off by choosing
        /// another preset or setting a date.
        /// </summary>
        void ExecuteSeleccionarMesAnteriorCommand()
        {
            MesAnteriorSeleccionado = true;
        }

        /// <summary>
        /// Same rules as MesAnteriorSeleccionado. Setting it to true clears the previous-month
        /// flag, the 90-day flag, the year flag and both dates.
        /// </summary>
        private bool _MesActualSeleccionado;
        public bool MesActualSeleccionado
        {
            get => _MesActualSeleccionado;
            set
            {
                SetProperty(ref _MesActualSeleccionado, value);
                if (value)
                {
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;
                    FechaInicio = null;
                    FechaFin = null;
                }
                FiltrarCommand?.RaiseCanExecuteChanged();
            }
        }

        IMvxCommand _seleccionarMesActualCommand;

        public IMvxCommand SeleccionarMesActualCommand
        {
            get
            {
                _seleccionarMesActualCommand = _seleccionarMesActualCommand ??
                    new MvxCommand(() => ExecuteSeleccionarMesActualCommand());
                return _seleccionarMesActualCommand;
            }
        }
        void ExecuteSeleccionarMesActualCommand()
        {
            MesActualSeleccionado = true;
        }

        /// <summary>
        /// Same rules as the other presets: true clears the other three flags and both dates.
        /// </summary>
        private bool _Ultimos90DiasSeleccionado;
        public bool Ultimos90DiasSeleccionado
        {
            get => _Ultimos90DiasSeleccionado;
            set
            {
                SetProperty(ref _Ultimos90DiasSeleccionado, value);
                if (value)
                {
                    MesAnteriorSeleccionado = false;
                    MesActualSeleccionado = false;
                    AnioActualSeleccionado = false;
                    FechaInicio = null;
                    FechaFin = null;
                }
                FiltrarCommand?.RaiseCanExecuteChanged();
            }
        }

        IMvxCommand _seleccionarUltimos90DiasCommand;
        public IMvxCommand SeleccionarUltimos90DiasCommand
        {
            get
            {
                _seleccionarUltimos90DiasCommand = _seleccionarUltimos90DiasCommand ??
                    new MvxCommand(() => ExecuteSeleccionarUltimos90DiasCommand());
                return _seleccionarUltimos90DiasCommand;
            }
        }
        void ExecuteSeleccionarUltimos90DiasCommand()
        {
            Ultimos90DiasSeleccionado = true;
        }

        /// <summary>
        /// Same rules as the other presets: true clears the other three flags and both dates.
        /// </summary>
        private bool _AnioActualSeleccionado;
        public bool AnioActualSeleccionado
        {
            get => _AnioActualSeleccionado;
            set
            {
                SetProperty(ref _AnioActualSeleccionado, value);
                if (value)
                {
                    MesActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    FechaInicio = null;
                    FechaFin = null;
                }
                FiltrarCommand?.RaiseCanExecuteChanged();
            }
        }

        IMvxCommand _seleccionarAnioActualCommand;

        public IMvxCommand SeleccionarAnioActualCommand
        {
            get
            {
                _seleccionarAnioActualCommand = _seleccionarAnioActualCommand ??
                    new MvxCommand(() => ExecuteSeleccionarAnioActualCommand());
                return _seleccionarAnioActualCommand;
            }
        }
        void ExecuteSeleccionarAnioActualCommand()
        {
            AnioActualSeleccionado = true;
        }

        /// <summary>
        /// Settable so the owner can supply the action to run. Every criterion setter calls
        /// RaiseCanExecuteChanged on it.
        /// </summary>
        private IMvxAsyncCommand _filtrarCommand;
        public IMvxAsyncCommand FiltrarCommand
        {
            get => _filtrarCommand;
            set => SetProperty(ref _filtrarCommand, value);
        }

        /// <summary>
        /// True when any single criterion is usable, because the three parts are joined with OR.
        /// </summary>
        public bool Valido
        {
            get
            {
                // When both dates are set, only their order counts, and equal dates are accepted.
                // Otherwise, including when just one date is set, the period is valid only if a
                // preset is on. Setting either date clears the presets, so a single date never
                // makes the period valid on its own.
                var periodoValido = FechaInicio != null && FechaFin != null
                    ? FechaInicio <= FechaFin
                    : MesActualSeleccionado || MesAnteriorSeleccionado || Ultimos90DiasSeleccionado || AnioActualSeleccionado;
                // For example, a start date after the end date makes periodoValido false, but with
                // CampoLibre set to "abc" the result is still true.
                return (!string.IsNullOrEmpty(CampoLibre) || (TemaSeleccionado.HasValue && TemaSeleccionado.Value.Key != "0")) || periodoValido;
            }
        }
    }
}
