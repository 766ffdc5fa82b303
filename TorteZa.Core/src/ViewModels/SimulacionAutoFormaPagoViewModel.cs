/*
 * Runs the payment-form and effective-date step of the car quote wizard, which analytics tracks as
 * step 4. Initialize builds the payment options from the FormaPagoAutomovil enum, then preloads
 * the date and payment form already stored in the simulation's preferences, then sends the
 * tracking state. The setters for the selection and the date re-evaluate ContinuarCommand, so the
 * Continue action is enabled only when a real payment form and a date from today onward are set.
 * Continuar writes a new preferences object into InputParameter's Simulacion and navigates to the
 * data-treatment screen with the same Flat and DatosSeguroAuto.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using TorteZa.Core.Models;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionAutoFormaPagoViewModelArgs : BaseViewModelArgs
    {
        public DatosSeguroAutoItemViewModel DatosSeguroAuto { get; set; }
    }
    /// <summary>
    /// ViewModel para la vista de forma de pago de simulación de auto
    /// </summary>
    public class SimulacionAutoFormaPagoViewModel : BaseReturnableWizardViewModel<SimulacionAutoFormaPagoViewModelArgs>
    {
        private PropiedadesFlat _flat;
        /// <summary>
        /// Initialize replaces this default with the stored date, which may be null.
        /// </summary>
        private DateTime? _fechaEfecto = DateTime.Now;
        /// <summary>
        /// The keys are payment-form enum values and the values are their display texts.
        /// </summary>
        private IDictionary<FormaPagoAutomovil, string> _formasDePago;
        /// <summary>
        /// The value is nullable, so "nothing chosen yet" is distinct from choosing the Indefinido
        /// entry.
        /// </summary>
        private KeyValuePair<FormaPagoAutomovil, string>? _formaPagoSeleccionado;
        private IMvxCommand<KeyValuePair<FormaPagoAutomovil, string>> _seleccionarFormaPagoCommand;
        private IMvxAsyncCommand _seleccionarFechaEfectoCommand;
        private IMvxAsyncCommand _continuarCommand;

        /// <summary>
        /// Indica si estamos en un checkpoint donde no se puede volver atrás
        /// </summary>
        protected override bool IsNonReturnableCheckpoint
        {
            // The user may go back from this step.
            get { return false; }
        }

        /// <summary>
        /// Indica si debe funcionar como Android
        /// </summary>
        public override bool UsarAspaParaCancelar
        {
            get { return true; } // Usar aspa para cancelar en vez de back
        }

        public SimulacionAutoFormaPagoViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Inicializar formas de pago disponibles
                FormasDePago = GenerarListadoConValorPorDefecto();

                // This must run after FormasDePago is assigned, because preselection looks up the
                // stored key in that dictionary.
                PrecargarDatos();

                SimulacionAutoFormaPagoFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }



        private void PrecargarDatos()
        {
            // A missing preferences chain sets FechaEfecto to null, which keeps Continue disabled
            // until the user picks a date.
            FechaEfecto = InputParameter?.DatosSeguroAuto?.Simulacion?.PreferenciasNuevaPoliza?.FechaEfecto;
            if (InputParameter?.DatosSeguroAuto?.Simulacion?.PreferenciasNuevaPoliza?.FormaPago is not null &&
                InputParameter?.DatosSeguroAuto?.Simulacion?.PreferenciasNuevaPoliza?.FormaPago != FormaPagoAutomovil.Indefinido)
            {
                // The dictionary entry is used instead of a new pair, so the preselected item
                // carries the same display text as the list.
                var formaPago = FormasDePago.Where(f => f.Key == InputParameter?.DatosSeguroAuto?.Simulacion?.PreferenciasNuevaPoliza?.FormaPago).FirstOrDefault();

                FormaPagoSeleccionado = formaPago;
            }
        }

        /// <summary>
        /// Genera el listado de formas de pago
        /// </summary>
        private Dictionary<FormaPagoAutomovil, string> GenerarListadoConValorPorDefecto()
        {
            var dictionary = new Dictionary<FormaPagoAutomovil, string>();

            // Each enum value is mapped to its own name as display text. Indefinido is then
            // removed, so it never appears as a normal option.
            var parsedValues = Enum.GetValues(typeof(FormaPagoAutomovil))
                .Cast<FormaPagoAutomovil>()
                .ToDictionary(t => t, t => t.ToString());

            parsedValues.Remove(FormaPagoAutomovil.Indefinido);

            // Only on Android, an Indefinido entry labelled with the localized hint text is added
            // before the real options. SeleccionarFormaPagoCommand rejects it, and it never
            // enables Continue.
            if (App.IsAndroid())
            {
                dictionary.Add(FormaPagoAutomovil.Indefinido, GetLocalizedText("FormaPagoHint"));
            }

            foreach (var formaPago in parsedValues)
            {
                dictionary.Add(formaPago.Key, formaPago.Value.ToString());
            }

            return dictionary;
        }

        public IDictionary<FormaPagoAutomovil, string> FormasDePago
        {
            get { return _formasDePago; }
            set
            {
                SetProperty(ref _formasDePago, value);
            }
        }

        public KeyValuePair<FormaPagoAutomovil, string>? FormaPagoSeleccionado
        {
            get { return _formaPagoSeleccionado; }
            set
            {
                SetProperty(ref _formaPagoSeleccionado, value);
                // The selection is one of the two inputs to CanExecuteContinuarCommand, so the
                // Continue state must be refreshed.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand<KeyValuePair<FormaPagoAutomovil, string>> SeleccionarFormaPagoCommand
        {
            get
            {
                _seleccionarFormaPagoCommand = _seleccionarFormaPagoCommand ?? new MvxCommand<KeyValuePair<FormaPagoAutomovil, string>>
                    (opcion => ExecuteSeleccionarFormaPagoCommand(opcion),
                    opcion => CanExecuteSeleccionarFormaPagoCommand(opcion));
                return _seleccionarFormaPagoCommand;
            }
        }

        private void ExecuteSeleccionarFormaPagoCommand(KeyValuePair<FormaPagoAutomovil, string> opcion)
        {
            FormaPagoSeleccionado = opcion;
        }

        private bool CanExecuteSeleccionarFormaPagoCommand(KeyValuePair<FormaPagoAutomovil, string> opcion)
        {
            // Choosing the Android hint entry is refused, so it can never become the selected
            // payment form.
            return opcion.Key != FormaPagoAutomovil.Indefinido;
        }

        public DateTime? FechaEfecto
        {
            get { return _fechaEfecto; }
            set
            {
                SetProperty(ref _fechaEfecto, value);
                // FechaEfectoString is derived from this value, so bindings to it must be told it
                // changed as well.
                RaisePropertyChanged(nameof(FechaEfectoString));
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string FechaEfectoString
        {
            get
            {
                if (FechaEfecto.HasValue)
                {
                    // The date is rendered as two-digit day, two-digit month and four-digit year,
                    // separated by slashes; a null date shows as an empty string.
                    return FechaEfecto.Value.ToString("dd/MM/yyyy");
                }
                return string.Empty;
            }
        }

        public IMvxAsyncCommand SeleccionarFechaEfectoCommand
        {
            get
            {
                // No can-execute delegate is given, so the date picker can always be opened.
                _seleccionarFechaEfectoCommand = _seleccionarFechaEfectoCommand ?? new MvxAsyncCommand(async () =>
                    await ExecuteSeleccionarFechaEfectoCommand());
                return _seleccionarFechaEfectoCommand;
            }
        }

        private async Task ExecuteSeleccionarFechaEfectoCommand()
        {
            try
            {
                // The picker starts at the current date or today and does not allow earlier days.
                // Only a returned value replaces FechaEfecto, so cancelling keeps the previous
                // date.
                var date = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    SelectedDate = FechaEfecto ?? DateTime.Now,
                    MinimumDate = DateTime.Now
                });

                if (date.HasValue)
                {
                    FechaEfecto = date;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () =>
                    await ExecuteContinuarCommand(),
                    () => CanExecuteContinuarCommand());
                return _continuarCommand;
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;

                // There are no null checks here; a missing DatosSeguroAuto or Simulacion throws
                // into the catch below.
                var datosPoliza = InputParameter.DatosSeguroAuto.Simulacion;

                var preferenciasNuevaPoliza = new PreferenciasNuevaPolizaConModalidadDto
                {
                    FechaEfecto = FechaEfecto ?? DateTime.Now,
                    FormaPago = FormaPagoSeleccionado.Value.Key
                };

                // The stored preferences are replaced as a whole. PrecargarDatos reads this same
                // property, and the error screen reads FormaPago from it for tracking.
                datosPoliza.PreferenciasNuevaPoliza = preferenciasNuevaPoliza;

                var navArgs = new SimulacionAutoTratamiendoDatosViewModelArgs
                {
                    Flat = InputParameter?.Flat,
                    DatosSeguroAuto = InputParameter?.DatosSeguroAuto,
                };

                await _navigationService.Navigate<SimulacionAutoTratamientoDatosViewModel, SimulacionAutoTratamiendoDatosViewModelArgs>(navArgs);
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

        private bool CanExecuteContinuarCommand()
        {
            // Only the date parts are compared. A time earlier today still passes, but a preloaded
            // date from a past day disables Continue until the user picks a new one.
            var fechaEfectoOk = FechaEfecto.HasValue && (FechaEfecto.Value.Date >= DateTime.Now.Date);

            return (FormaPagoSeleccionado.HasValue &&
                   FormaPagoSeleccionado.Value.Key != FormaPagoAutomovil.Indefinido) &&
                   fechaEfectoOk;
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Tracks entry to step 4 as an in-progress simulation, sending event 4 with the
        /// transaction id from the input Flat.
        /// </summary>
        private void SimulacionAutoFormaPagoFlat()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("seguros", "seguro de auto", "4 presupuesto", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductArea("particulares")
                .WithProcessStep("4")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithProductType("seguros")
                .WithProcessType("simulacion")
                .WithProcessName("simulacion seguro de auto")
                .WithProcessStatus("en curso")
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(4, InputParameter?.Flat?.TransactionId)
                .Build());
        }
    }
}
